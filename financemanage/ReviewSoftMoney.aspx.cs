/*
 * Shows one registration's fees and payment record for financial review, then saves the reviewer's
 * decision. On the first GET, Page_Load checks the session and permission, remembers the referring
 * URL, and fills the page: registration details into public string fields, account and company
 * lists into the drop-downs, and, if a payment record exists, its values plus a computed profit
 * figure. On postback, Button1_Click re-checks access, validates and stores uploaded receipt
 * images, and writes the payment and review fields. It then sets the registration's money flag and
 * adds up to nine bank-usage mapping rows. Button2_Click just returns to the remembered URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using System.IO;
using System.Configuration;
using Microsoft.Win32.SafeHandles;
using System.Data.SqlClient;


using oa_manage.DBUtility;
using oa_manage.Model;
using oa_manage.BLL;

public partial class financemanage_ReviewSoftMoney : System.Web.UI.Page
{
    /// <summary>
    /// Business object for the registration record. Bind uses it to load the row that feeds the
    /// display fields.
    /// </summary>
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();

    /// <summary>
    /// Used by Bind to look up the turnaround option whose id is stored in the registration's
    /// ES_Reginfo_WorkingDate column. Its name and price land in gongzuori and feiyonger.
    /// </summary>
    oa_manage.BLL.ES_SpeedReg spbll = new oa_manage.BLL.ES_SpeedReg();
    oa_manage.Model.ES_SpeedReg spmol = new oa_manage.Model.ES_SpeedReg();

    /// <summary>
    /// Field-level payment business object, used by Page_Load and BindMoneyInfo. Button1_Click
    /// declares its own local of the same name, which shadows this one.
    /// </summary>
    oa_manage.BLL.ES_Company_Payinfo monbll = new oa_manage.BLL.ES_Company_Payinfo();
    oa_manage.Model.ES_Company_Payinfo mondel = new oa_manage.Model.ES_Company_Payinfo();
    /// <summary>
    /// Base virtual path for uploaded receipt images, read from the OriginaFile app setting.
    /// Uploads are mapped from it with Server.MapPath, and display paths prefix it to the stored
    /// "yyyyMMdd/name" value.
    /// </summary>
    public string ManageFile = ConfigurationManager.AppSettings["OriginaFile"];
    /// <summary>
    /// These public strings are set by Bind and BindMoneyInfo only during the first GET. A postback
    /// creates a new page instance, so they are empty again there, and Button1_Click cannot rely on
    /// them.
    /// </summary>
    public string dailiname = "";
    public string compname = "";
    public string softname = "";
    public string sername = "";
    public string vername = "";

    /// <summary>
    /// guanfei, feiyonger and fileprice hold numbers as text. BindSystemMoney passes them to
    /// Convert.ToInt32, so they must be whole-number strings or that parse throws.
    /// </summary>
    public string gongzuori = "";
    public string guanfei = "";
    public string kaipiao = "";
    public string tijiaodata = "";
    public string chuzhengdata = "";
    public string leibie = "";
    public string feiyonger = "";
    public string fileprice = "";
    public string filename = "";
    public string yufufile = "";
    public string weikuanfile = "";
    public string username = "";
 
    /// <summary>
    /// Permission helper. GetPermissionsValue returns 0 when the user has no right to the current
    /// script.
    /// </summary>
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Adds a client-side onclick that calls checktxt() before posting back. If it returns
        // false, the submit is cancelled and Button1_Click never runs.
        Button1.Attributes.Add("onclick", "return checktxt();");
        // All loading happens only on the first request. Postbacks keep control values through
        // view state and skip the binding below.
        if (!IsPostBack)
        {
            // With no session, the script redirects the parent frame to the login page.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
            }
            else
            {
               // The permission is looked up for the current script name and the session user. A
               // value of 0 blocks the page and sends the parent frame to index.aspx.
               int compvalue= umr.GetPermissionsValue(StringHelper.GetScriptName,Session["username"].ToString());
               if (compvalue == 0)
               {
                   Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
               }
               else
               {
                   // Saves the referrer in a label so it survives postbacks. Both the success
                   // script and Button2 return to it; it is empty when the browser sent no
                   // referrer.
                   lab_url.Text = Request.UrlReferrer != null ? Request.UrlReferrer.ToString() : "";
                   // Order matters here. Bind supplies guanfei, feiyonger and fileprice, and the
                   // three list-binding calls must fill typenum, sel_zhanghu and sel_zhanghu2
                   // before BindMoneyInfo selects stored values in them. BindSystemMoney needs all
                   // of these plus the total price that BindMoneyInfo writes.
                   Bind();
                   BindCompInfo();
                   BindAccInfo();
                   DdlMenu_bind();
                   if (Request.QueryString["id"] != null)
                   {
                       int compid = Convert.ToInt32(Request.QueryString["id"].ToString());
                       // An id of 0 skips loading the payment record, leaving the money fields
                       // empty.
                       if (compid != 0)
                       {
                           string strWhere = "ES_Company_Reginfo_ID =" + @compid + "";
                           // Payment values are loaded only when at least one payment row exists
                           // for this registration id, so a new registration shows blank money
                           // fields.
                           int count = monbll.GetRecordCount(strWhere);
                           if (count > 0)
                           {
                               BindMoneyInfo(compid);
                               BindSystemMoney();
                           }
                       }
                   }
               }
            }
        }
    }
    /// <summary>
    /// Saves the review. Nothing happens unless the remark box (txt_devaddress3) is non-empty. In
    /// that case it stores uploads and payment fields, writes the review, sets the registration
    /// flag to 3 or 4, and adds the bank mapping rows.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Page_Load's session and permission checks run only on the first GET, so the postback
        // repeats them before changing any data.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        if (txt_devaddress3.Text.Trim() != "")
        {
            int compid = 0;
            oa_manage.Model.ES_Company_Payinfo monmol = new oa_manage.Model.ES_Company_Payinfo();
            oa_manage.BLL.ES_Company_Payinfo monbll = new oa_manage.BLL.ES_Company_Payinfo();


            oa_manage.BLL.ES_ManageUser user_bll = new oa_manage.BLL.ES_ManageUser();
            // Looks up the logged-in manager. Row 0's ManageUser_ID later becomes the reviewer id,
            // so the user must exist in that table.
            DataSet userds = user_bll.GetUserInfoByUserName(Session["username"].ToString());

            
            if (Request.QueryString["id"] != null)
            {
                monmol.ES_Company_Reginfo_ID = int.Parse(Request.QueryString["id"].ToString());
                compid = int.Parse(Request.QueryString["id"].ToString());
            }
            monmol.ES_Payinfo_RunningNumber = lab_sernum.Text.Trim();
            // Total price and profit are parsed with Convert.ToDecimal and have no empty-text
            // fallback, so those boxes must hold numbers or the click throws. The optional amounts
            // below fall back to 0 when blank.
            monmol.ES_Reginfo_TotalPrice = Convert.ToDecimal(txt_devaddress0.Text.Trim());
            monmol.ES_Reginfo_Make = Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);
            monmol.ES_Payinfo_ProfitTotal = Convert.ToDecimal(txt_lirun.Text.Trim());
            if (txt_yufujin.Text.Trim() == "")
            {
                monmol.ES_Payinfo_PrepaidNum = 0;
            }
            else
            {
                monmol.ES_Payinfo_PrepaidNum = Convert.ToInt32(txt_yufujin.Text.Trim());
            }
            // Account drop-downs use "0" as the value of their placeholder item, so choosing no
            // account stores 0.
            monmol.ES_Payinfo_PrepaidAccount = Convert.ToInt32(sel_zhanghu.Items[sel_zhanghu.SelectedIndex].Value);
            // Blank date boxes leave the date properties unassigned, so whatever the model's
            // default is gets stored.
            if (txt_yufudate.Text.Trim() != "")
            {
                monmol.ES_Payinfo_PrepaidDate = Convert.ToDateTime(txt_yufudate.Text.Trim());
            }
            if (txt_yufushouxu.Text.Trim() == "")
            {
                monmol.ES_Payinfo_PrepaidBuying = 0;
            }
            else
            {
                monmol.ES_Payinfo_PrepaidBuying = Convert.ToDecimal(txt_yufushouxu.Text.Trim());
            }
            if (txt_weikuan.Text.Trim() == "")
            {
                monmol.ES_Payinfo_FinishNum = 0;
            }
            else
            {
                monmol.ES_Payinfo_FinishNum = Convert.ToDecimal(txt_weikuan.Text.Trim());
            }
            monmol.ES_Payinfo_FinishAccount = Convert.ToInt32(sel_zhanghu2.Items[sel_zhanghu2.SelectedIndex].Value);
            if (txt_weikuandate.Text.Trim() != "")
            {
                monmol.ES_Payinfo_FinishDate = Convert.ToDateTime(txt_weikuandate.Text.Trim());
            }
            if (txt_weikuanfei.Text.Trim() == "")
            {
                monmol.ES_Payinfo_FinishBuying = 0;
            }
            else
            {
                monmol.ES_Payinfo_FinishBuying = Convert.ToDecimal(txt_weikuanfei.Text.Trim());
            }
            monmol.ES_Payinfo_Remark = txt_devaddress3.Text;
            // Request.Files lists every file input on the form in page order. Index 0 is treated
            // as the prepaid receipt and index 1 as the final-payment receipt.
            HttpFileCollection files = HttpContext.Current.Request.Files;
            // Checks every named file before anything is saved, so one non-image name rejects the
            // whole submission with nothing written to disk. Empty file inputs have an empty name
            // and are skipped.
            for (int j = 0; j < files.Count; j++)
            {
                string checkName = Path.GetFileName(files[j].FileName);
                if (checkName != "" && !StringHelper.IsImageFileName(checkName))
                {
                    Response.Write("<script language=javascript>alert('只能上传图片文件');</script>");
                    return;
                }
            }
            try
            {

                for (int i = 0; i < files.Count; i++)
                {
                    HttpPostedFile postedFile = files[i];
                    string fileName = postedFile.FileName;
                    if (fileName != null || fileName != "")
                    {
                        int fileSize = postedFile.ContentLength;
                        #region
                        string UseFileName = Path.GetFileName(postedFile.FileName);
                        if (UseFileName != "")
                        {
                            // Files go into a folder named for the current UTC day in yyyyMMdd
                            // form under ManageFile. CreateDirectory does nothing when that folder
                            // already exists.
                            Directory.CreateDirectory(Server.MapPath(ManageFile + DateTime.UtcNow.ToString("yyyyMMdd")));
                            string FilePath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + UseFileName;
                            // An existing file with the same name is kept. The new upload gets a
                            // 32-character hex GUID prefix, so photo.jpg becomes
                            // "<guid>_photo.jpg".
                            if (File.Exists(FilePath))
                            {
                                UseFileName = Guid.NewGuid().ToString("N") + "_" + UseFileName;
                                FilePath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + UseFileName;
                            }
                            postedFile.SaveAs(FilePath);
                        }

                        // The model stores the path relative to ManageFile: the day folder, a
                        // forward slash, and the name actually used, including any GUID prefix.
                        // BindMoneyInfo later adds ManageFile back in front.
                        if (i == 0 && UseFileName != "")
                        {
                            monmol.ES_Payinfo_PrepaidFile = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + UseFileName;
                        }
                        if (i == 1 && UseFileName != "")
                        {
                            monmol.ES_Payinfo_FinishFile = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + UseFileName;
                        }
                        #endregion
                    }

                }

            }
            catch (Exception)
            {
                Response.Write("<script>alert('上传文件失败');</script>");
                return;
            }


            // The payment fields are written with UpdateByCompid only when review text was
            // entered; otherwise only the review update below runs.
            if (txt_review.Text.ToString() != "")
            {
                monbll.UpdateByCompid(monmol);
            }
    
            // The review fields are added to the same model after the payment update.
            // UpdateReviewByid then receives the payment values too, along with Review = 1, the
            // current local time and the reviewer id.
            monmol.ES_Payinfo_Review = 1;
            monmol.ES_Payinfo_ReviewDate = System.DateTime.Now;
            monmol.ES_Payinfo_ReviewID = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString()); ;
            monmol.ES_Payinfo_ReviewText = txt_review.Text.ToString();
            // The reporting month is parsed as an int from the lirunyue option value, while the
            // year is stored as the raw option string.
            monmol.ES_Payinfo_ReportingMonth = Convert.ToInt32(lirunyue.Items[lirunyue.SelectedIndex].Value);
            monmol.ES_Payinfo_ReportingYear = sel_year.Items[sel_year.SelectedIndex].Value;

            monbll.UpdateReviewByid(monmol);
            oa_manage.BLL.ES_Company_Reginfo monreg = new oa_manage.BLL.ES_Company_Reginfo();
            // Sets the registration's money flag. It is 4 when the entered profit equals zero, for
            // example "0" or "0.00", and 3 for any other value, including negatives.
            int flag = 3;
            if (Convert.ToDecimal(txt_lirun.Text.Trim()) == 0)
            {
                flag = 4;
            }
            monreg.UpdateMoneyFlag(compid, flag);


            oa_manage.BLL.ES_PlayMoney_Bank_RegInfo_Maping maping_bll = new oa_manage.BLL.ES_PlayMoney_Bank_RegInfo_Maping();
            oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping maping_mol = new oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping();

            // flag1 keeps only the return value of the last Add that ran. If no slot qualifies it
            // stays 0, and the failure message is shown even though the review update above
            // already ran.
            int flag1 = 0;

            // One mapping model is reused for all nine slots. The registration id is set once, and
            // each slot overwrites only the bank id and amount before its Add.
            maping_mol.ES_PlayMoney_Bank_RegInfo_RegID = int.Parse(Request.QueryString["id"].ToString());

            // Slot 1 of nine identical blocks. A row is added only when the amount box is
            // non-empty and parses to a non-zero int, and the key box is non-empty and parses as
            // an int bank id. For example, key "12" with amount "500" adds (reg id, 12, 500);
            // amount "0" or a blank key adds nothing.
            string type1 = txt_key1.Text;
            int price1;
            // Convert.ToInt32 throws on text that is not a whole number, such as "500.5", and that
            // aborts the click after the earlier updates have already run.
            if (txt_Sprice1.Text != "")
            {
                price1 = Convert.ToInt32(txt_Sprice1.Text);
                if (type1 != "" && price1 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type1);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price1;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type2 = txt_key2.Text;
            int price2;
            if (txt_Sprice2.Text != "")
            {
                price2 = Convert.ToInt32(txt_Sprice2.Text);
                if (type2 != "" && price2 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type2);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price2;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type3 = txt_key3.Text;
            int price3;
            if (txt_Sprice3.Text != "")
            {
                price3 = Convert.ToInt32(txt_Sprice3.Text);
                if (type3 != "" && price3 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type3);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price3;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type4 = txt_key4.Text;
            int price4;
            if (txt_Sprice4.Text != "")
            {
                price4 = Convert.ToInt32(txt_Sprice4.Text);
                if (type4 != "" && price4 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type4);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price4;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type5 = txt_key5.Text;
            int price5;
            if (txt_Sprice5.Text != "")
            {
                price5 = Convert.ToInt32(txt_Sprice5.Text);
                if (type5 != "" && price5 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type5);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price5;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type6 = txt_key6.Text;
            int price6;
            if (txt_Sprice6.Text != "")
            {
                price6 = Convert.ToInt32(txt_Sprice6.Text);
                if (type6 != "" && price6 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type6);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price6;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type7 = txt_key7.Text;
            int price7;
            if (txt_Sprice7.Text != "")
            {
                price7 = Convert.ToInt32(txt_Sprice7.Text);
                if (type7 != "" && price7 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type7);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price7;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type8 = txt_key8.Text;
            int price8;
            if (txt_Sprice8.Text != "")
            {
                price8 = Convert.ToInt32(txt_Sprice8.Text);
                if (type8 != "" && price8 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type8);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price8;
                    flag1 = maping_bll.Add(maping_mol);
                }

            }

            string type9 = txt_key9.Text;
            int price9;
            if (txt_Sprice9.Text != "")
            {
                price9 = Convert.ToInt32(txt_Sprice9.Text);
                if (type9 != "" && price9 != 0)
                {
                    maping_mol.ES_PlayMoney_Bank_RegInfo_BinkID = Convert.ToInt32(type9);
                    maping_mol.ES_PlayMoney_Bank_RegInfo_UseValue = price9;
                    flag1 = maping_bll.Add(maping_mol);
                }
            }

            // Success is judged only by the last Add that ran.
            if (flag1 > 0)
            {
                string str;
                // The referrer is JavaScript-string encoded so it can sit inside the single-quoted
                // href. The startup script shows the alert and then navigates back once the page
                // has rendered.
                str = "alert('成功审核信息！');window.location.href='" + HttpUtility.JavaScriptStringEncode(lab_url.Text.ToString()) + "';";
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "myscript", str, true);
            }
            else
            {
                Response.Write("<script>alert('审核信息失败');</script>");
            }
        }
    }
    /// <summary>
    /// Wraps each comma-separated item in single quotes unless it already has them, then joins the
    /// items with commas. For example, "a,'b',c'" gives "'a','b','c'"; an empty string becomes one
    /// empty item and gives "''".
    /// </summary>
    public static string ChangeString(string str)
    { 
        StringBuilder sb = new StringBuilder();//用于构建自定义数组
        string[] strArray = str.Split(',');
        for (int i = 0; i < strArray.Length; i++)
        {
            // An opening quote is added only when the item lacks one. The next line adds a closing
            // quote only when missing and always appends a comma.
            if (!strArray[i].StartsWith("'")) { sb.Append("'"); }//判断字段头是"'"，如果不是就加上。
            if (!strArray[i].EndsWith("'")) { sb.Append(string.Format("{0}',", strArray[i])); }//判断字段尾是"'"，如果不是就加上。
            else { sb.Append(string.Format("{0},", strArray[i])); }
        }
        // Drops the final comma. Split always returns at least one element, so the builder is
        // never empty here.
        return sb.Remove(sb.Length - 1, 1).ToString();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Goes back to the URL captured on the first load.
        Response.Redirect(lab_url.Text.ToString());
    }


    /// <summary>
    /// 所属公司类型绑定
    /// </summary>
    public void DdlMenu_bind()
    {
        // Fills typenum with every company row, Company_Name as text and Company_ID as value, with
        // no placeholder. The first company is selected by default, and BindMoneyInfo's stored
        // ES_Reginfo_Make must match one of these ids.
        oa_manage.BLL.ES_System_Company bll = new oa_manage.BLL.ES_System_Company();
        oa_manage.Model.ES_System_Company mol = new oa_manage.Model.ES_System_Company();
        DataSet ds = bll.GetAllList();
        // The list is cleared first, so rebinding never leaves duplicate entries.
        typenum.Items.Clear();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Company_ID"].ToString().Trim();
            string name_Case = dr["Company_Name"].ToString().Trim();
            typenum.Items.Add(new ListItem(name_Case, name_Value));
        }
    }

    /// <summary>
    ///绑定账户信息
    /// </summary>
    public void BindAccInfo()
    {
        // Fills sel_type1 through sel_type9 from one account query. Each list gets a placeholder
        // whose value is "", then one item per account.
        oa_manage.Model.ES_Manage_Account mol = new oa_manage.Model.ES_Manage_Account();
        oa_manage.BLL.ES_Manage_Account bll = new oa_manage.BLL.ES_Manage_Account();
        DataSet ds = bll.GetAllList();
        // The nine blocks differ only in the target control. A change to the item format has to be
        // made in all nine.
        sel_type1.Items.Clear();
        sel_type1.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type1.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type2.Items.Clear();
        sel_type2.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type2.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type3.Items.Clear();
        sel_type3.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type3.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type4.Items.Clear();
        sel_type4.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type4.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type5.Items.Clear();
        sel_type5.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type5.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type6.Items.Clear();
        sel_type6.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type6.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type7.Items.Clear();
        sel_type7.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type7.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type8.Items.Clear();
        sel_type8.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type8.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_type9.Items.Clear();
        sel_type9.Items.Add(new ListItem("请选择回单账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_type9.Items.Add(new ListItem(name_Case, name_Value));
        }



    }

    /// <summary>
    /// 加载基本信息
    /// </summary>
    public void Bind()
    {
        // Loads the registration from the id query parameter and copies row 0's columns into the
        // public display fields. The parameter must be present and numeric, and a row must exist,
        // because only the table count is checked, not the row count.
        int compid = int.Parse(Request.QueryString["id"].ToString());
        DataSet ds = bll.GetModelByid(compid);
        if (ds.Tables.Count > 0)
        {
            dailiname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
            compname = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            sername = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            lab_sernum.Text = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            // The government fee goes through double, so a value like 300.00 becomes "300". That
            // whole-number text is what BindSystemMoney later parses.
            guanfei = Convert.ToDouble(ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"]).ToString();
            kaipiao = ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
            // An empty date column leaves its display field as "". Otherwise the date is shown as
            // yyyy-MM-dd.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"].ToString() != "")
            {
                tijiaodata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"].ToString() != "")
            {
                chuzhengdata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
            }

            username = ds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();

            // This column holds an id, not a date. It selects the turnaround option whose name and
            // price fill gongzuori and feiyonger.
            int gzrid = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_WorkingDate"]);
            spmol = spbll.GetModel(gzrid);
            gongzuori = spmol.SpeedReg_Name.ToString();

            feiyonger = spmol.SpeedReg_Price.ToString();

            oa_manage.BLL.ES_RegCont regbll = new oa_manage.BLL.ES_RegCont();
            oa_manage.Model.ES_RegCont regmol = new oa_manage.Model.ES_RegCont();
            // Resolves the registration type id to its name. A matching ES_RegCont row must exist,
            // because row 0 is read directly.
            string strWhere = "ES_RegCont_ID=" + Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_RegType"]) + "";
            DataSet regds = regbll.GetList(strWhere);
            leibie = regds.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();


            // Resolves the file type id to its price and name. fileprice is later subtracted in
            // BindSystemMoney.
            int filerid = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_FileType"]);
            oa_manage.BLL.ES_FileType filebll = new oa_manage.BLL.ES_FileType();
            string strfileWhere = " ES_FileTypeID=" + filerid + "";
            DataSet fileds = filebll.GetList(strfileWhere);
            fileprice = fileds.Tables[0].Rows[0]["ES_FileType_Price"].ToString();
            filename = fileds.Tables[0].Rows[0]["ES_FileType_Name"].ToString();
        }
    }
    /// <summary>
    /// 统一加载下拉列表
    /// </summary>
    public void BindCompInfo()
    {
        // Fills the prepaid and final-payment account selects from one account query. Each starts
        // with a placeholder whose value is "0", which is what Button1_Click stores when no
        // account is chosen.
        oa_manage.BLL.ES_Manage_Account account_bll = new oa_manage.BLL.ES_Manage_Account();
        oa_manage.Model.ES_Manage_Account account_mol = new oa_manage.Model.ES_Manage_Account();
        DataSet ds = account_bll.GetAllList();

        sel_zhanghu.Items.Clear();
        sel_zhanghu.Items.Add(new ListItem("请选择预付款银行账户信息", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_zhanghu.Items.Add(new ListItem(name_Case, name_Value));
        }

        sel_zhanghu2.Items.Clear();
        sel_zhanghu2.Items.Add(new ListItem("请选择尾款银行账户信息", "0"));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string name_Value = dr["Account_ID"].ToString().Trim();
            string name_Case = dr["Account_ShowName"].ToString().Trim();
            sel_zhanghu2.Items.Add(new ListItem(name_Case, name_Value));
        }

    }
    /// <summary>
    /// 加载资金信息
    /// </summary>
    /// <param name="compid"></param>
    public void BindMoneyInfo(int compid)
    {
        // Copies the stored payment record into the edit controls so a review posts back the same
        // values unless they are changed.
        mondel = monbll.GetModelBycompid(compid);
        // Decimals are shown through ToString, so a stored 5000.00 appears as "5000.00".
        // BindSystemMoney later goes through decimal before int, which accepts that text.
        txt_devaddress0.Text = Convert.ToDecimal(mondel.ES_Reginfo_TotalPrice).ToString();
        txt_lirun.Text = Convert.ToDecimal(mondel.ES_Payinfo_ProfitTotal).ToString();
        if (mondel.ES_Payinfo_PrepaidNum != 0 || mondel.ES_Payinfo_PrepaidNum != null)
        {
            txt_yufujin.Text = Convert.ToInt32(mondel.ES_Payinfo_PrepaidNum).ToString();
        }
        if (mondel.ES_Payinfo_PrepaidDate != null)
        {
            // Dates are shown with time to the second, unlike the yyyy-MM-dd format Bind uses.
            txt_yufudate.Text = Convert.ToDateTime(mondel.ES_Payinfo_PrepaidDate).ToString("yyyy-MM-dd HH:mm:ss");
        }
        // Zero fees and a zero final amount leave their boxes blank. Button1_Click turns a blank
        // box back into 0.
        if (mondel.ES_Payinfo_PrepaidBuying != 0)
        {
            txt_yufushouxu.Text = mondel.ES_Payinfo_PrepaidBuying.ToString();
        }
        if (mondel.ES_Payinfo_FinishNum != 0)
        {
            txt_weikuan.Text = Convert.ToInt32(mondel.ES_Payinfo_FinishNum).ToString();
        }
        if (mondel.ES_Payinfo_FinishDate != null)
        {
            txt_weikuandate.Text = Convert.ToDateTime(mondel.ES_Payinfo_FinishDate).ToString("yyyy-MM-dd HH:mm:ss");
        }
        if (mondel.ES_Payinfo_FinishBuying != 0)
        {
            txt_weikuanfei.Text = mondel.ES_Payinfo_FinishBuying.ToString();
        }
        // The remark is copied back, which also fills the box that Button1_Click requires to be
        // non-empty.
        txt_devaddress3.Text = mondel.ES_Payinfo_Remark.ToString();

        // FindByValue returns null when no item has the value. Each stored company and account id
        // must therefore match an option bound earlier, or setting Selected throws.
        typenum.Items.FindByValue(mondel.ES_Reginfo_Make.ToString()).Selected = true;
        sel_zhanghu.Items.FindByValue(mondel.ES_Payinfo_PrepaidAccount.ToString()).Selected = true;
        sel_zhanghu2.Items.FindByValue(mondel.ES_Payinfo_FinishAccount.ToString()).Selected = true;


        // For each stored receipt, ManageFile is prefixed to build the image path and the matching
        // img control is made visible. With no file, the control keeps its markup visibility.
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
    }

    /// <summary>
    /// 计算系统计算额
    /// </summary>
    public void BindSystemMoney()
    {

        // Shows total minus government fee, turnaround price and file price, with each term
        // converted to int. For example, 5000 - 300 - 800 - 200 gives "3700". Nothing is shown
        // when the total box is empty.
        if (txt_devaddress0.Text.ToString() != "")
        {
            // Both branches use the same formula. The typenum selection does not change the
            // result.
            if (Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value) == 0)
            {
                // The total goes through decimal, and Convert.ToInt32 rounds half to even, so
                // 2000.5 becomes 2000. The three fee strings are parsed directly and must be whole
                // numbers.
                int sysmon = Convert.ToInt32(Convert.ToDecimal(txt_devaddress0.Text)) - Convert.ToInt32(guanfei) - Convert.ToInt32(feiyonger) - Convert.ToInt32(fileprice);
                sysmoney.InnerText = "系统计算利润额为：" + sysmon.ToString();
            }
            else
            {
                int sysmon = Convert.ToInt32(Convert.ToDecimal(txt_devaddress0.Text)) - Convert.ToInt32(guanfei) - Convert.ToInt32(feiyonger) - Convert.ToInt32(fileprice);
                sysmoney.InnerText = "系统计算利润额为：" + sysmon.ToString();
            }
        }

    }
}
