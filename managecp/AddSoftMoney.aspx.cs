/*
 * Shows a software registration selected by the "id" query value and lets a logged-in manager add
 * or edit its payment record. On first load it fills the display fields and the bank-account and
 * company lists. If a payment record already exists for that id, it loads the record into the form
 * and makes fields read-only according to the registration's review state and money flag. On
 * submit it builds a payment model from the form and saves up to two uploaded images into a folder
 * named by UTC date. It then updates the existing record, keeping locked values from the stored
 * one, or inserts a new one, and in both cases updates the registration's money flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;
using System.IO;
using System.Configuration;
using System.Drawing;
using oa_manage.DBUtility;

public partial class managecp_AddSoftMoney : System.Web.UI.Page
{
    /// <summary>
    /// Comes from the "OriginaFile" app setting. It is used as the virtual base folder when saving
    /// uploads, and as the URL prefix for stored image paths in BindMoneyInfo, where it is joined
    /// with no separator added.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["OriginaFile"];
    private oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    private oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    private oa_manage.BLL.ES_SpeedReg spbll = new oa_manage.BLL.ES_SpeedReg();
    private oa_manage.Model.ES_SpeedReg spmol = new oa_manage.Model.ES_SpeedReg();

    private oa_manage.BLL.ES_Company_Payinfo monbll = new oa_manage.BLL.ES_Company_Payinfo();
    private oa_manage.Model.ES_Company_Payinfo mondel = new oa_manage.Model.ES_Company_Payinfo();

    /// <summary>
    /// Bind and BindMoneyInfo fill these public strings for display. They start empty, so nothing
    /// shows when no record is found.
    /// </summary>
    public string dailiname = "";
    public string compname = "";
    public string softname = "";
    public string sername = "";
    public string vername = "";
    public string gongzuori = "";
    public string guanfei = "";

    public string kaipiao = "";
    public string tijiaodata = "";
    public string chuzhengdata = "";
    public string leibie = "";

    public string yufufile = "";
    public string weikuanfile = "";
    public string filename = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // The client function checktxt runs before the postback, and a false return cancels the
        // submit.
        Button1.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            // Changing parent.location makes the login page replace the whole enclosing frame set,
            // not just this frame.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
            }
            else
            {
                // The lists are filled before BindMoneyInfo runs because it selects entries in
                // them by value.
                Bind();
                BindCompInfo();
                DdlMenu_bind();
                if (Request.QueryString["id"] != null)
                {
                    int compid = Convert.ToInt32(Request.QueryString["id"].ToString());
                    // The form is pre-filled only for a nonzero id that already has a payment row;
                    // otherwise it stays blank for a new entry.
                    if (compid != 0)
                    {
                        string strWhere = "ES_Company_Reginfo_ID =" + compid + "";
                        int RecordCount = monbll.GetRecordCount(strWhere);
                        if (RecordCount > 0)
                        {
                            BindMoneyInfo(compid);
                        }
                    }
                }
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // Nothing is saved unless the box that is stored as the remark (see below) is non-empty.
        if (txt_devaddress3.Text.Trim() != "")
        {
            int compid = 0;
            oa_manage.Model.ES_Company_Payinfo monmod = new oa_manage.Model.ES_Company_Payinfo();
            oa_manage.BLL.ES_Company_Payinfo mongbll = new oa_manage.BLL.ES_Company_Payinfo();

            oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
            // The current manager's ManageUser_ID is taken from the first row found for the
            // session user name.
            DataSet userdt = userbll.GetUserInfoByUserName(Session["username"].ToString());

            monmod.ES_Payinfo_ManageUser_ID = int.Parse(userdt.Tables[0].Rows[0]["ManageUser_ID"].ToString());

            // Without an id, compid stays 0, and that value is used for the existence check and
            // for the flag update below.
            if (Request.QueryString["id"] != null)
            {
                monmod.ES_Company_Reginfo_ID = int.Parse(Request.QueryString["id"].ToString());
                compid = int.Parse(Request.QueryString["id"].ToString());
            }
   
            // The label holds the registration's serial number, set in Bind. It links this payment
            // to its registration, which the lock lookup below relies on.
            monmod.ES_Payinfo_RunningNumber = lab_sernum.Text.Trim();
            // Total and profit have no empty-to-zero fallback, unlike the optional fields, so they
            // must hold numbers for Convert.ToDecimal.
            monmod.ES_Reginfo_TotalPrice = Convert.ToDecimal(txt_devaddress0.Text.Trim());
            monmod.ES_Reginfo_Make = Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);
            monmod.ES_Payinfo_ProfitTotal = Convert.ToDecimal(txt_lirun.Text.Trim());
            // Empty optional amounts are stored as 0. The prepaid amount is parsed as an integer
            // while the final amount is parsed as a decimal, so "1500.5" is accepted for the final
            // amount but not for the prepaid one.
            if (txt_yufujin.Text.Trim() == "")
            {
                monmod.ES_Payinfo_PrepaidNum = 0;
            }
            else
            {
                monmod.ES_Payinfo_PrepaidNum =Convert.ToInt32(txt_yufujin.Text.Trim());
            }
            
            monmod.ES_Payinfo_PrepaidAccount = Convert.ToInt32(sel_zhanghu.Items[sel_zhanghu.SelectedIndex].Value);
            // A blank date leaves the model property unassigned. BindMoneyInfo shows a stored
            // 1900-01-01 as blank.
            if (txt_yufudate.Text.Trim() != "")
            {
                monmod.ES_Payinfo_PrepaidDate = Convert.ToDateTime(txt_yufudate.Text);
            }
            if (txt_yufushouxu.Text.Trim() == "")
            {
                monmod.ES_Payinfo_PrepaidBuying = 0;
            }
            else
            {
                monmod.ES_Payinfo_PrepaidBuying = Convert.ToDecimal(txt_yufushouxu.Text.Trim());
            }
          
            if (txt_weikuan.Text.Trim() == "")
            {
                monmod.ES_Payinfo_FinishNum = 0;
            }
            else
            {
                monmod.ES_Payinfo_FinishNum = Convert.ToDecimal(txt_weikuan.Text.Trim());
            }
            monmod.ES_Payinfo_FinishAccount = Convert.ToInt32(sel_zhanghu2.Items[sel_zhanghu2.SelectedIndex].Value);
            if (txt_weikuandate.Text.Trim() != "")
            {
                monmod.ES_Payinfo_FinishDate = Convert.ToDateTime(txt_weikuandate.Text);
            }
            if (txt_weikuanfei.Text.Trim() == "")
            {
                monmod.ES_Payinfo_FinishBuying = 0;
            }
            else
            {
                monmod.ES_Payinfo_FinishBuying = Convert.ToDecimal(txt_weikuanfei.Text.Trim());
            }
            monmod.ES_Payinfo_Remark = txt_devaddress3.Text;
            // Every save, whether insert or update, writes review state 0.
            monmod.ES_Payinfo_Review = 0;

            // Inputs are handled by position: the first posted file becomes the prepaid image and
            // the second becomes the final-payment image. An input with no file chosen yields an
            // empty name and is neither saved nor recorded.
            HttpFileCollection files = System.Web.HttpContext.Current.Request.Files;
            try
            {
                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFile file = files[i];
                    string fileName = file.FileName;
                    if (fileName != null || fileName != "")
                    {     
                        int filesize = file.ContentLength;
                        // The limit is 1024 * 1000 * 3 = 3,072,000 bytes. A file of that size or
                        // larger triggers an alert, a reload of the same URL, and a return before
                        // any database write.
                        if (filesize >= 1024 * 1000 * 3)
                        {
                            System.Web.HttpContext.Current.Response.Write("<script language=javascript>alert('上传的图片不能大于3Mb');window.location='" + Request.RawUrl + "'</script>");
                            return;
                        }
                        // The day folder is created before the name check, so it is made even when
                        // the input is empty.
                        if (!System.IO.Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(ManageFile + System.DateTime.UtcNow.ToString("yyyyMMdd"))))
                        {
                            System.IO.Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(ManageFile + System.DateTime.UtcNow.ToString("yyyyMMdd")));
                        }
                        // Path.GetFileName strips any client-side directory part that some
                        // browsers send with the name.
                        string fileFName = Path.GetFileName(file.FileName);

                        if (fileFName != "")
                        {
                            if (!IsImageFile(file, fileFName))
                            {
                                System.Web.HttpContext.Current.Response.Write("<script language=javascript>alert('上传的文件必须是图片');window.location='" + Request.RawUrl + "'</script>");
                                return;
                            }
                            string filepath = Server.MapPath(ManageFile) + System.DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + fileFName;
                            // On a name clash, a 32-character hex GUID and an underscore are
                            // prefixed, for example "scan.jpg" becomes "<guid>_scan.jpg". The name
                            // is checked only once.
                            if (File.Exists(filepath))
                            {
                                fileFName = Guid.NewGuid().ToString("N") + "_" + fileFName;
                                filepath = Server.MapPath(ManageFile) + System.DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + fileFName;
                            }
                            file.SaveAs(filepath);
                        }

                        if (i == 0 && fileFName != "")
                        {
                            // The stored value is relative, "yyyyMMdd/name" with a forward slash,
                            // so BindMoneyInfo can prefix ManageFile to form a URL.
                            monmod.ES_Payinfo_PrepaidFile = (System.DateTime.UtcNow.ToString("yyyyMMdd") + "/" + fileFName);
                        }
                        if (i == 1 && fileFName != "")
                        {
                            monmod.ES_Payinfo_FinishFile = (System.DateTime.UtcNow.ToString("yyyyMMdd") + "/" + fileFName);
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
            // An existing payment row for this registration means update; otherwise a new row is
            // inserted.
            string strWhere = "ES_Company_Reginfo_ID =" + compid + "";
            int RecordCount = monbll.GetRecordCount(strWhere);
            if (RecordCount > 0)
            {
                oa_manage.Model.ES_Company_Payinfo oldmod = monbll.GetModelBycompid(compid);
                // Single quotes are doubled so the stored running number can sit inside the SQL
                // string literal of the filter.
                string oldNumber = (oldmod.ES_Payinfo_RunningNumber ?? "").Replace("'", "''");
                DataSet lockds = bll.GetList(1, "ES_Reginfo_SerialNum='" + oldNumber + "' ", "ES_Reginfo_ID");
                // Only a reviewed registration, with review above 0, locks values. Flags 1 and 2
                // both keep the stored total and profit. Flag 1 also keeps the four prepaid
                // fields, and flag 2 keeps the four final-payment fields. This mirrors the
                // read-only fields set in BindMoneyInfo, so the stored values are written whatever
                // the form posts.
                if (lockds.Tables[0].Rows.Count > 0 && Convert.ToInt32(lockds.Tables[0].Rows[0]["ES_Reginfo_Review"]) > 0)
                {
                    int lockflag = Convert.ToInt32(lockds.Tables[0].Rows[0]["ES_Reginfo_MoneyFlag"]);
                    if (lockflag == 1 || lockflag == 2)
                    {
                        monmod.ES_Reginfo_TotalPrice = oldmod.ES_Reginfo_TotalPrice;
                        monmod.ES_Payinfo_ProfitTotal = oldmod.ES_Payinfo_ProfitTotal;
                    }
                    if (lockflag == 1)
                    {
                        monmod.ES_Payinfo_PrepaidNum = oldmod.ES_Payinfo_PrepaidNum;
                        monmod.ES_Payinfo_PrepaidDate = oldmod.ES_Payinfo_PrepaidDate;
                        monmod.ES_Payinfo_PrepaidBuying = oldmod.ES_Payinfo_PrepaidBuying;
                        monmod.ES_Payinfo_PrepaidAccount = oldmod.ES_Payinfo_PrepaidAccount;
                    }
                    if (lockflag == 2)
                    {
                        monmod.ES_Payinfo_FinishNum = oldmod.ES_Payinfo_FinishNum;
                        monmod.ES_Payinfo_FinishDate = oldmod.ES_Payinfo_FinishDate;
                        monmod.ES_Payinfo_FinishBuying = oldmod.ES_Payinfo_FinishBuying;
                        monmod.ES_Payinfo_FinishAccount = oldmod.ES_Payinfo_FinishAccount;
                    }
                }
                bool ok = mongbll.UpdateByCompid(monmod);
                oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
                // The non-short-circuit & evaluates every operand. A final amount and final date
                // together set flag 2. With both final boxes empty, a prepaid amount and prepaid
                // date set flag 1. Any other mix, such as an amount without its date, leaves the
                // flag unchanged. The flag update's result does not affect the message shown.
                if (txt_weikuan.Text != "" & txt_weikuandate.Text != "")
                {
                    int moneyflag = 2;
                    regbll.UpdateMoneyFlag(compid, moneyflag);
                }
                if (txt_weikuan.Text == "" & txt_weikuandate.Text == "" & txt_yufujin.Text != "" & txt_yufudate.Text != "")
                {
                    int moneyflag = 1;
                    regbll.UpdateMoneyFlag(compid, moneyflag);
                }
                if (ok)
                {
                    // Passing false as endResponse avoids aborting the thread; the rest of the
                    // page lifecycle still runs.
                    Response.Redirect("../Message.aspx?message=成功修改费用信息!&z=yes&oldurl=money", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改费用信息失败!&z=yes&oldurl=money", false);
                }
            }
            else
            {
                // On insert, the flag defaults to 1 even if no prepaid data was entered, and
                // becomes 2 when a final amount and date are both given. A failed flag update gets
                // its own message, distinct from a failed insert.
                int n = 0;
                n = mongbll.Add(monmod);
                if (n > 0)
                {
                    oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
                    int moneyflag=1;
                    if (txt_weikuan.Text != "" & txt_weikuandate.Text != "")
                    {
                        moneyflag = 2;
                    }
                    bool ok = regbll.UpdateMoneyFlag(compid, moneyflag);
                    if (ok)
                    {
                        Response.Redirect("../Message.aspx?message=成功添加费用信息!&z=yes&oldurl=money", false);
                    }
                    else
                    {
                        Response.Redirect("../Message.aspx?message=更新打款状态失败!&z=yes&oldurl=money", false);
                    }
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=添加费用信息失败!&z=yes&oldurl=money", false);
                }
            }
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("CompSoftInfoList.aspx");
    }

    /// <summary>
    /// Accepts a file only if it has an extension, GDI+ can decode it, and that extension is among
    /// the decoder's listed patterns for the decoded format. For example, the pattern "*.PNG" trims
    /// to ".PNG" and matches ".png" case-insensitively, so a PNG renamed to ".jpg" is rejected.
    /// Non-image data makes FromStream throw ArgumentException, which yields false.
    /// </summary>
    private static bool IsImageFile(HttpPostedFile file, string fileName)
    {
        string ext = Path.GetExtension(fileName);
        if (string.IsNullOrEmpty(ext))
        {
            return false;
        }
        try
        {
            // Decoding starts from the beginning of the upload, whatever earlier code read.
            file.InputStream.Position = 0;
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(file.InputStream, false, false))
            {
                foreach (System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders())
                {
                    if (codec.FormatID == img.RawFormat.Guid && codec.FilenameExtension != null)
                    {
                        foreach (string pattern in codec.FilenameExtension.Split(';'))
                        {
                            if (string.Equals(pattern.Trim().TrimStart('*'), ext, StringComparison.OrdinalIgnoreCase))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        catch (ArgumentException)
        {
        }
        finally
        {
            // The stream is rewound after decoding so later readers of the upload start at its
            // beginning.
            file.InputStream.Position = 0;
        }
        return false;
    }

    /// <summary>
    /// Loads the registration for the "id" query value and fills the display strings. Several
    /// columns are ids resolved through other lookups, each taking the first row: working date to
    /// SpeedReg, registration type to RegCont, and file type to FileType.
    /// </summary>
    public void Bind()
    {

        int regid = int.Parse(Request.QueryString["id"].ToString());
        DataSet ds = bll.GetModelByid(regid);
        if (ds.Tables[0].Rows.Count > 0)
        {

            dailiname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
            compname = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            sername = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            lab_sernum.Text = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            // Going through double drops trailing zeros, so 300.00 is shown as "300".
            guanfei = Convert.ToDouble(ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"]).ToString();
            kaipiao = ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
            // DBNull converts to "", so a missing date leaves the display string empty.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"].ToString() != "")
            {
                tijiaodata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"].ToString() != "")
            {
                chuzhengdata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
            }
            spmol = spbll.GetModel(Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_WorkingDate"]));
            gongzuori = spmol.SpeedReg_Name.ToString();

            oa_manage.Model.ES_RegCont regcmol = new oa_manage.Model.ES_RegCont();
            oa_manage.BLL.ES_RegCont regcbll = new oa_manage.BLL.ES_RegCont();
            DataSet regcds = regcbll.GetList("ES_RegCont_ID=" + Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_RegType"]) + "");
            leibie = regcds.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();

            int ft = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_FileType"]);

            oa_manage.BLL.ES_FileType filepebll = new oa_manage.BLL.ES_FileType();
            System.Data.DataSet dsft2 = filepebll.GetList(" ES_FileTypeID=" + ft + "");

            filename = dsft2.Tables[0].Rows[0]["ES_FileType_Name"].ToString();
        }
    }
    /// <summary>
    /// Both account lists are filled from one query. Each starts with a placeholder of value "0",
    /// so saving with no account chosen stores 0, which BindMoneyInfo can select again.
    /// </summary>
    public void BindCompInfo()
    {
        oa_manage.BLL.ES_Manage_Account accbll = new oa_manage.BLL.ES_Manage_Account();

        oa_manage.Model.ES_Manage_Account accmod = new oa_manage.Model.ES_Manage_Account();

        DataSet ds = accbll.GetAllList();

        sel_zhanghu.Items.Clear();
        sel_zhanghu.Items.Add(new ListItem("请选择预付款银行账户信息", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string groupId = dr["Account_ID"].ToString().Trim();
            string groupName = dr["Account_ShowName"].ToString().Trim();
            sel_zhanghu.Items.Add(new ListItem(groupName, groupId));

        }

        sel_zhanghu2.Items.Clear();
        sel_zhanghu2.Items.Add(new ListItem("请选择尾款银行账户信息", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string groupId = dr["Account_ID"].ToString().Trim();
            string groupName = dr["Account_ShowName"].ToString().Trim();
            sel_zhanghu2.Items.Add(new ListItem(groupName, groupId));

        }
    }

    /// <summary>
    /// There is no placeholder entry, so the first company is selected by default and its
    /// Company_ID is stored on save.
    /// </summary>
    public void DdlMenu_bind()
    {
        oa_manage.BLL.ES_System_Company comcobll = new oa_manage.BLL.ES_System_Company();

        oa_manage.Model.ES_System_Company comcomcol = new oa_manage.Model.ES_System_Company();

        DataSet ds = comcobll.GetAllList();

        typenum.Items.Clear();

        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string groupId = dr["Company_ID"].ToString().Trim();
            string groupName = dr["Company_Name"].ToString().Trim();
            typenum.Items.Add(new ListItem(groupName, groupId));

        }
    }

    /// <summary>
    /// Loads the stored payment into the form, shows zero amounts and 1900-01-01 dates as blanks,
    /// selects the saved list values, shows the saved images, and applies the read-only rules for
    /// reviewed registrations.
    /// </summary>
    public void BindMoneyInfo(int compid)
    {
        mondel = monbll.GetModelBycompid(compid);

        txt_devaddress0.Text = Convert.ToDecimal(mondel.ES_Reginfo_TotalPrice).ToString();
        txt_lirun.Text = Convert.ToDecimal(mondel.ES_Payinfo_ProfitTotal).ToString();
        if (mondel.ES_Payinfo_PrepaidNum != 0 || mondel.ES_Payinfo_PrepaidNum != null)
        {
            if (Convert.ToInt32(mondel.ES_Payinfo_PrepaidNum) == 0)
            {
                txt_yufujin.Text = "";
            }
            else
            {
                txt_yufujin.Text = Convert.ToInt32(mondel.ES_Payinfo_PrepaidNum).ToString();
            }
        }
        if (mondel.ES_Payinfo_PrepaidDate != null)
        {
            DateTime dt = Convert.ToDateTime(mondel.ES_Payinfo_PrepaidDate);
            // 1900-01-01 is treated as "no date". Other dates are shown with the time to the
            // second, which Button1_Click parses back with Convert.ToDateTime.
            if (dt.ToString("yyyy-MM-dd") == "1900-01-01")
            {
                txt_yufudate.Text = "";
            }
            else
            {
                txt_yufudate.Text = Convert.ToDateTime(mondel.ES_Payinfo_PrepaidDate).ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        if (mondel.ES_Payinfo_PrepaidBuying != 0)
        {
            txt_yufushouxu.Text = mondel.ES_Payinfo_PrepaidBuying.ToString();
        }
        if (mondel.ES_Payinfo_FinishNum != 0)
        {
            if (Convert.ToInt32(mondel.ES_Payinfo_FinishNum) == 0)
            {
                txt_weikuan.Text = "";
            }
            else
            {
                // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to
                // the even number. A stored 800.6 therefore shows as "801", and saving the form
                // unchanged writes 801.
                txt_weikuan.Text =Convert.ToInt32(mondel.ES_Payinfo_FinishNum).ToString();
            }
        }

        if (mondel.ES_Payinfo_FinishDate != null)
        {
            DateTime dt = Convert.ToDateTime(mondel.ES_Payinfo_FinishDate);
            if (dt.ToString("yyyy-MM-dd") == "1900-01-01")
            {
                txt_weikuandate.Text = "";
            }
            else
            {
                txt_weikuandate.Text = Convert.ToDateTime(mondel.ES_Payinfo_FinishDate).ToString("yyyy-MM-dd HH:mm:ss");
            }

        }

        if (mondel.ES_Payinfo_FinishBuying != 0)
        {
            txt_weikuanfei.Text = mondel.ES_Payinfo_FinishBuying.ToString();
        }
        txt_devaddress3.Text = mondel.ES_Payinfo_Remark.ToString();

        string runningNumber = (mondel.ES_Payinfo_RunningNumber ?? "").Replace("'", "''");
        oa_manage.BLL.ES_Receipt_Reginfo recbll = new oa_manage.BLL.ES_Receipt_Reginfo();
        DataSet recds = recbll.GetList(1, "ES_Receipt_Reginfo_Sernum='" + runningNumber + "' ", "ES_Receipt_Reginfo_id");
        // When a receipt already exists for this running number, the company list shows the
        // receipt's type and is disabled. Otherwise it shows the stored value.
        if (recds.Tables[0].Rows.Count > 0)
        {
            typenum.Items.FindByValue(recds.Tables[0].Rows[0]["ES_ReceiptType"].ToString()).Selected = true;
            typenum.Disabled = true;
        }
        else
        {
            typenum.Items.FindByValue(mondel.ES_Reginfo_Make.ToString()).Selected = true;
        }
        sel_zhanghu.Items.FindByValue(mondel.ES_Payinfo_PrepaidAccount.ToString()).Selected = true;
        sel_zhanghu2.Items.FindByValue(mondel.ES_Payinfo_FinishAccount.ToString()).Selected = true;
        // Each image is shown only when a path is stored; ManageFile is prefixed to build its URL.
        if (mondel.ES_Payinfo_PrepaidFile.ToString() != "")
        {
            yufufile = ManageFile + mondel.ES_Payinfo_PrepaidFile.ToString();
            img1.Visible = true;
        }
        if (mondel.ES_Payinfo_FinishFile.ToString() != "")
        {
            weikuanfile = ManageFile + mondel.ES_Payinfo_FinishFile.ToString();
            img2.Visible = true;
        }
        oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
        DataSet regds = regbll.GetList(1, "ES_Reginfo_SerialNum='" + runningNumber + "' ", "ES_Reginfo_ID");
        if (regds.Tables[0].Rows.Count > 0)
        {
            int reving = Convert.ToInt32(regds.Tables[0].Rows[0]["ES_Reginfo_Review"]);
            // Flag 1 locks total, profit and the prepaid fields; flag 2 locks total, profit and
            // the final-payment fields. On save, Button1_Click writes back the stored values for
            // the same fields.
            if (reving > 0)  //已审核
            {
                int moneyflag = Convert.ToInt32(regds.Tables[0].Rows[0]["ES_Reginfo_MoneyFlag"]);
                if (moneyflag == 1)  //填了预付费不能修改
                {
                    txt_devaddress0.Attributes["readonly"] = "true";
                    txt_lirun.Attributes["readonly"] = "true";
                    txt_yufujin.Attributes["readonly"] = "true";
                    txt_yufudate.Attributes["readonly"] = "true";
                    txt_yufushouxu.Attributes["readonly"] = "true";
                    // Any onfocus handler from the markup is replaced with an empty one, so
                    // focusing the locked date box runs nothing.
                    txt_yufudate.Attributes.Add("onfocus", "");
                    sel_zhanghu.Attributes["disabled"] = "disabled";
                    txt_devaddress0.BackColor = Color.WhiteSmoke;
                    txt_lirun.BackColor = Color.WhiteSmoke;
                    txt_yufujin.BackColor = Color.WhiteSmoke;
                    txt_yufudate.BackColor = Color.WhiteSmoke;
                    txt_yufushouxu.BackColor = Color.WhiteSmoke;
                }
                if (moneyflag == 2) //填了尾款不能修改
                {
                    txt_devaddress0.Attributes["readonly"] = "true";
                    txt_lirun.Attributes["readonly"] = "true";
                    txt_weikuan.Attributes["readonly"] = "true";
                    txt_weikuandate.Attributes["readonly"] = "true";
                    txt_weikuanfei.Attributes["readonly"] = "true";
                    txt_weikuandate.Attributes.Add("onfocus", "");
                    sel_zhanghu2.Attributes["disabled"] = "disabled";
                    txt_devaddress0.BackColor = Color.WhiteSmoke;
                    txt_lirun.BackColor = Color.WhiteSmoke;
                    txt_weikuan.BackColor = Color.WhiteSmoke;
                    txt_weikuandate.BackColor = Color.WhiteSmoke;
                    txt_weikuanfei.BackColor = Color.WhiteSmoke;

                }
            }
        }
    }
}
