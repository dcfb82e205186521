/*
 * Shows a company registration record for review and saves the reviewer's edits and verdict. On
 * first load the page checks the session and the page permission, keeps the referring URL in
 * lab_url, and for a non-zero query-string id fills the form and the file-type list. Button1_Click
 * repeats both checks, builds a model from the form and saves up to four uploaded images into a
 * folder named by the UTC date under the Acceptance path. For a non-zero id it then updates the
 * record's fields when a remark is entered, and writes the reviewer, review flag 1, remark and
 * review date. On success the browser returns to the stored referrer, and exceptions lead to the
 * message page.
 */
using System;
using System.Configuration;
using System.Web.UI.WebControls;
using oa_manage.BLL;
using System.Data;
using oa_manage.DBUtility;

public partial class managecp_ReviewSoft : System.Web.UI.Page
{
    //当前用户权限类
    private UserModelRole umr = new UserModelRole();

    //用户管理数据类
    private  ES_ManageUser userbll = new ES_ManageUser();
    /// <summary>
    /// Serves both as a URL prefix for scan images and, through Server.MapPath, as the upload root,
    /// so it is expected to be a virtual path that MapPath accepts.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["Acceptance"];
    private DataSet ds = new DataSet();
    /// <summary>
    /// Holds the government price as text after BindInfo runs.
    /// </summary>
    public string priceid = "";
    /// <summary>
    /// Full link to the acceptance scan: ManageFile followed by the stored relative path.
    /// </summary>
    public string shoulifile = "";
    public int id;
    public static string connectionString = System.Configuration.ConfigurationManager.AppSettings["SQLConnString"];
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");
        // Set on every request, not only the first, so the date box stays read-only after
        // postbacks; its value is still posted and parsed in Button1_Click.
        txt_chuzheng.Attributes["readonly"] = "true";

        if (!IsPostBack)
        {
            //是否登录有效
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }  

            //权限判断
            int result = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());

            //没有权限退出
            if (result == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            // A label keeps the referrer across the postback, and the success script navigates
            // back to it; with no referrer the text is empty.
            lab_url.Text = Request.UrlReferrer != null ? Request.UrlReferrer.ToString() : "";
            if (Request.QueryString["id"] != null)
            {
                // Non-numeric ids throw here; id 0 leaves the form empty and the file-type list
                // unfilled.
                id = Convert.ToInt32(Request.QueryString["id"].ToString());
                if (id != 0)
                {
                    BindInfo(id);
                    FileType_bind();
                }
            }
        }
    }
    public void DdlMenu_bind()
    {
        ES_SpeedReg bll = new ES_SpeedReg();
        oa_manage.Model.ES_SpeedReg model = new oa_manage.Model.ES_SpeedReg();

        DataSet ds = bll.GetAllList();
        gongzuori.Items.Clear();  //清空 
        string value, text;
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            value = row["SpeedReg_ID"].ToString().Trim();
            text = row["SpeedReg_Remark"].ToString().Trim();
            gongzuori.Items.Add(new ListItem(text, value));
        }
    }
    public void DdlMenuGuanfei_bind()
    {
        ES_RegCont bll = new ES_RegCont();
        oa_manage.Model.ES_RegCont model = new oa_manage.Model.ES_RegCont();

        DataSet ds = bll.GetAllList();
        selecttype.Items.Clear();  //清空 

        string value, text;
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            value = row["ES_RegCont_Price"].ToString().Trim();
            text = row["ES_RegCont_Name"].ToString().Trim();
            selecttype.Items.Add(new ListItem(text, value));
        }
    }
    /// <summary>
    /// Replaces the list contents with one item per file type, valued by ES_FileTypeID, which
    /// Button1_Click reads back as an integer.
    /// </summary>
    public void FileType_bind()
    {
        ES_FileType bll = new ES_FileType();
        oa_manage.Model.ES_FileType model = new oa_manage.Model.ES_FileType();

        DataSet ds = bll.GetAllList();
        filetype.Items.Clear();  //清空 

        string value, text;
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            value = row["ES_FileTypeID"].ToString().Trim();
            text = row["ES_FileType_Name"].ToString().Trim();
            filetype.Items.Add(new ListItem(text, value));
        }
    }
    /// <summary>
    /// Fills the form from the record. The stored type, registration type and working days go into
    /// the txt_get* fields, while the save path reads txt_typenum, txt_selecttype and
    /// txt_gongzuori.
    /// </summary>
    public void BindInfo(int id)
    {
        oa_manage.Model.ES_Company_Reginfo model = new oa_manage.Model.ES_Company_Reginfo();
        ES_Company_Reginfo bll = new ES_Company_Reginfo();
        model = bll.GetModel(id);

        txt_devaddress0.Text = model.ES_Reginfo_CompName.ToString();
        txt_devaddress1.Text = model.ES_Reginfo_SoftName;
       
        txt_devaddress5.Text = model.ES_Reginfo_Version;        
        txt_gettypenum.Value = model.ES_Reginfo_Type.ToString();
        txt_getselecttype.Value = model.ES_Reginfo_RegType.ToString();
        txt_getgongzuori.Value= model.ES_Reginfo_WorkingDate.ToString();

        // For type 2 the zuopin item whose text equals the stored version is selected; FindByText
        // returns null when no item matches, and setting Selected then throws.
        if (model.ES_Reginfo_Type == 2)
        {

            zuopin.Items.FindByText(model.ES_Reginfo_Version.ToString()).Selected = true;
        }
        else if (model.ES_Reginfo_Type == 3)
        {
            // Type 3 does the same in ddl_shangbiaotype with the trimmed version, and also shows
            // the trademark count and image.
            ddl_shangbiaotype.Items.FindByText(model.ES_Reginfo_Version.ToString().Trim()).Selected = true;
            txt_tmcount.Text = model.ES_Reginfo_ShangBiaoCount.ToString();
                img_Tm.Visible = true;
                img_Tm.ImageUrl = ManageFile + model.ES_Reginfo_ShangBiaoFile.ToString();
        }
        priceid = model.ES_Reginfo_GovPrice.ToString();
        txt_devaddress4.Text = model.ES_Reginfo_GovBill;
        // The date goes through a string and is written as yyyy-MM-dd, the form Button1_Click
        // parses back.
        txt_chuzheng.Text =Convert.ToDateTime(model.ES_Reginfo_CerDate.ToString()).ToString("yyyy-MM-dd");
        shoulifile = ManageFile + model.ES_Reginfo_Acceptance_Scanning.ToString();
        txt_devaddress2.Text = model.ES_Reginfo_SerialNum;
        // Passing through double drops trailing zeros, e.g. a stored 300.00 is shown as 300.
        txt_devaddress3.Text = Convert.ToDouble(model.ES_Reginfo_GovPrice.ToString()).ToString();
        txt_establish.Text = Convert.ToDateTime(model.ES_Reginfo_SubDate.ToString()).ToString("yyyy-MM-dd");
        
        // A positive offset flag greys five fields and marks four read-only; txt_chuzheng is
        // already read-only from Page_Load. The attribute only affects the browser, and the posted
        // values are still read on save.
        int flagre = Convert.ToInt32(model.ES_Reginfo_OffsetFlag.ToString());
        if (flagre > 0) 
        {
            txt_devaddress2.BackColor = System.Drawing.Color.Gray;
            txt_devaddress3.BackColor = System.Drawing.Color.Gray;

            txt_establish.BackColor = System.Drawing.Color.Gray;
            txt_chuzheng.BackColor = System.Drawing.Color.Gray;
            txt_devaddress4.BackColor = System.Drawing.Color.Gray;

            txt_devaddress2.Attributes["readonly"] = "true";
            txt_devaddress3.Attributes["readonly"] = "true";

            txt_establish.Attributes["readonly"] = "true";
            txt_devaddress4.Attributes["readonly"] = "true";
            
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // The permission is checked again because Page_Load checks it only on the first request.
        if (umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        ES_Company_Reginfo bll = new ES_Company_Reginfo();
        oa_manage.Model.ES_Company_Reginfo model = new oa_manage.Model.ES_Company_Reginfo();

        model.ES_Reginfo_CompName = txt_devaddress0.Text.Trim();
        // These conversions run before the try block, so an empty or non-numeric hidden value
        // throws here instead of reaching the message page.
        model.ES_Reginfo_Type = Convert.ToInt32(txt_typenum.Value);//类型id
        model.ES_Reginfo_RegType =Convert.ToInt32(txt_selecttype.Value);//登记类型
        model.ES_Reginfo_SoftName = txt_devaddress1.Text.Trim();
       
        model.ES_Reginfo_Version = txt_devaddress5.Text.Trim();
        model.ES_Reginfo_SerialNum = txt_devaddress2.Text.Trim();
        model.ES_Reginfo_WorkingDate = Convert.ToInt32(txt_gongzuori.Value);
        model.ES_Reginfo_GovPrice = Convert.ToDecimal(txt_devaddress3.Text.Trim());
        model.ES_Reginfo_GovBill = txt_devaddress4.Text.Trim();
        model.ES_Reginfo_SubDate = Convert.ToDateTime(txt_establish.Text.Trim());
        model.ES_Reginfo_CerDate = Convert.ToDateTime(txt_chuzheng.Text.Trim());
        model.ES_Reginfo_EnteringDate = Convert.ToDateTime(System.DateTime.Now);
        model.ES_Reginfo_FileType = Convert.ToInt32(filetype.Value);

        // The version text is chosen by type: for type 2 the zuopin selection, for type 3 the
        // trademark-type selection plus the count, and otherwise the text box.
        if (model.ES_Reginfo_Type == 2)
        {
            model.ES_Reginfo_Version = zuopin.Items[zuopin.SelectedIndex].Text;
        }
        else if (model.ES_Reginfo_Type == 3)
        {
            model.ES_Reginfo_ShangBiaoCount = txt_tmcount.Text;
            model.ES_Reginfo_Version = ddl_shangbiaotype.Items[ddl_shangbiaotype.SelectedIndex].Text;
        }
        else
        {
            model.ES_Reginfo_Version = txt_devaddress5.Text.Trim();
        }
        // All four scan paths start empty and get a value only when the matching upload is
        // present.
        model.ES_Reginfo_Acceptance_Scanning = "";
        model.ES_Reginfo_Invoice_Scanning = "";
        model.ES_Reginfo_Certificate_Scanning = "";
        model.ES_Reginfo_ShangBiaoFile = "";
        //文件上传name="File1" name="File2" name="File3" name="File4"
        System.Web.HttpFileCollection files = System.Web.HttpContext.Current.Request.Files;
        try
        {
            // The file's index in the request decides its field: 0 acceptance, 1 invoice, 2
            // certificate, 3 trademark. An empty input is skipped but still uses up its index.
            for (System.Int32 i = 0; i < files.Count; i++)
            {
                System.Web.HttpPostedFile postedFile = files[i];
                String name = postedFile.FileName;
                if (name != null && name != "")
                {
                    Int32 filesize = postedFile.ContentLength;
                    // Files of 3072000 bytes or more stop the whole save with an alert that
                    // reloads RawUrl. Files earlier in the loop may already be on disk, but
                    // nothing has been written to the database.
                    if (filesize >= 3072000)
                    {
                        System.Web.HttpContext.Current.Response.Write("<script language=javascript>alert('上传的图片不能大于3Mb');window.location='" + Request.RawUrl + "'</script>");
                        return;
                    }
                    // Uploads go into a subfolder named by the eight-digit UTC date, created on
                    // first use.
                    if (!System.IO.Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(ManageFile + DateTime.UtcNow.ToString("yyyyMMdd"))))
                    {
                        System.IO.Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(ManageFile + DateTime.UtcNow.ToString("yyyyMMdd")));
                    }
                    // GetFileName strips any directory part the browser sends with the name.
                    string fileName = System.IO.Path.GetFileName(postedFile.FileName);
                    if (fileName != "")
                    {
                        // Only names that StringHelper.IsImageFileName accepts are saved; any
                        // other name ends the save before database writes.
                        if (!StringHelper.IsImageFileName(fileName))
                        {
                            System.Web.HttpContext.Current.Response.Write("<script language=javascript>alert('只能上传图片文件');window.location='" + Request.RawUrl + "'</script>");
                            return;
                        }
                        string destPath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + fileName;
                        // When the name is already taken, a 32-hex-digit GUID and an underscore
                        // are put in front, e.g. a.jpg becomes <guid>_a.jpg, so the existing file
                        // is not overwritten.
                        if (System.IO.File.Exists(destPath))
                        {
                            fileName = Guid.NewGuid().ToString("N") + "_" + fileName;
                            destPath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + fileName;
                        }

                        postedFile.SaveAs(destPath);
                    }
                    // The stored path is relative to ManageFile (date folder, slash, final name),
                    // and BindInfo adds the prefix back when building image links.
                    if (i == 0 && fileName != "")
                    {
                        model.ES_Reginfo_Acceptance_Scanning = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + fileName;
                    }
                    if (i == 1 && fileName != "")
                    {
                        model.ES_Reginfo_Invoice_Scanning = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + fileName;
                    }
                    if (i == 2 && fileName != "")
                    {
                        model.ES_Reginfo_Certificate_Scanning = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + fileName;
                    }
                    if (i == 3 && fileName != "")
                    {
                        model.ES_Reginfo_ShangBiaoFile = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + fileName;
                    }
                }
            }
            //修改专利
            if (Request.QueryString["id"] != null)
            {
                bool result = false;
                int spregid = Convert.ToInt32(Request.QueryString["id"].ToString());
                if (spregid != 0)
                {
                    // The record's own fields are updated only when a remark is entered; its
                    // result is then overwritten by the review update.
                    if (txt_cont.Text.Trim() != "")
                    {
                        result = bll.UpdateByID(spregid, model);
                    }
                    DataSet multds = userbll.GetUserInfoByUserName(Session["username"].ToString());
                    // The reviewer is the current user's ManageUser_ID, looked up again from the
                    // session username.
                    model.ES_Reginfo_ReviewID = int.Parse(multds.Tables[0].Rows[0]["ManageUser_ID"].ToString());//审核人
                    model.ES_Reginfo_Review = 1;
                    model.ES_Reginfo_Remark =txt_cont.Text.Trim();
                    // The round trip through a string drops sub-second precision from the review
                    // date.
                    model.ES_Reginfo_ReviewDate = Convert.ToDateTime(System.DateTime.Now.ToString());//审核日期
                    try
                    {
                        // A false result writes no script, so the page simply re-renders.
                        result = bll.RewUpdateByID(spregid, model);
                        if (result)
                        {
                            // JavaScriptStringEncode escapes the referrer so it can sit inside the
                            // single-quoted script string; the script is registered to run once
                            // the page has loaded.
                            string str = "alert('成功审核信息！');window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(lab_url.Text) + "';";
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "myscript", str, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch covers only the review update; failures in the uploads or the
                        // first update reach the outer catch.
                        string errormsg = "审核失败[" + ex.Message + "]";
                        Response.Redirect("../Message.aspx?message=" + errormsg + "!&z=no", false);

                    }
                }
            }
        }
        catch(Exception ex)
        {
            string errormsg = "非法进行审核:[" + ex.Message + "]";
            Response.Redirect("../Message.aspx?message=" + errormsg + "!&z=no", false);
        }

    }
}
