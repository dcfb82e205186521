/*
 * Lets a logged-in user with permission for this page enter a new bank payment record or edit an
 * existing one, with image attachments. The first load checks the session and permission, fills
 * the account drop-down, and loads the record named by the id query value into the form. On
 * submit, Button1_Click builds the record from the form and looks up the current user's ID by
 * session user name. It saves any uploaded images into a folder named for the current UTC day
 * under the BinkFile path, then updates the record when an id is in the query or adds a new one
 * otherwise, and redirects to a message page with the outcome.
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

using oa_manage.BLL;
using oa_manage.Model;
using oa_manage.DBUtility;

public partial class financemanage_FinanceAddBinkInfo : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    /// <summary>
    /// The BinkFile app setting is the virtual base folder for uploads; each day's files go into a
    /// yyyyMMdd subfolder beneath it.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["BinkFile"];
    protected void Page_Load(object sender, EventArgs e)
    {       
       
            // Added on every request, postbacks included, so the button runs the client-side
            // checktxt first; a false result stops the postback.
            Button1.Attributes.Add("onclick", "return checktxt();");
            if (!IsPostBack)
            {
                if (Session["username"] == null)
                {
                    Response.Write("<script>parent.location.href='../Login.aspx';</script>");
                    return;
                }
                int flag = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
                // A permission value of 0 sends the user back to the index page.
                if (flag == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                // The account list must be filled before BindBinkInfo, which selects one of its
                // items.
                BindAccInfo();
                if ((Request.QueryString["id"] != null))
                {
                    int userid = Convert.ToInt32(Request.QueryString["id"].ToString());
                    // An id of 0 leaves the form blank, as for a new record.
                    if (userid != 0)
                    {
                        BindBinkInfo(userid);
                    }
                }
            }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        oa_manage.BLL.ES_PlayMoney_Bank bll = new oa_manage.BLL.ES_PlayMoney_Bank();
        oa_manage.Model.ES_PlayMoney_Bank model = new oa_manage.Model.ES_PlayMoney_Bank();
        oa_manage.BLL.ES_ManageUser usbll = new oa_manage.BLL.ES_ManageUser();
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            return;
        }
        DataSet uds = usbll.GetUserInfoByUserName(Session["username"].ToString());
        // The owning user is the ManageUser_ID of the first row returned for the session user
        // name.
        model.ES_PlayMoney_BankUserID = int.Parse(uds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        model.ES_PlayMoney_BankNum = Convert.ToDecimal(txt_jiner.Text.Trim());
        model.ES_PlayMoney_BankInputDate = DateTime.Now;
        model.ES_PlayMoney_BankInputCount = txt_count.Text;
        // Both new and edited records get flag 0.
        model.ES_PlayMoney_BankFlag = 0;
        model.ES_PlayMoney_BankDate =Convert.ToDateTime( txt_moneydate.Text.Trim());
        // The placeholder item at index 0 has an empty value.
        model.ES_PlayMoney_AccountID =Convert.ToInt32( typenum.Items[typenum.SelectedIndex].Value);
        // Every file in the request is processed, whatever input it came from.
        HttpFileCollection files = System.Web.HttpContext.Current.Request.Files;
        try
        {
            for (int i = 0; i < files.Count; i++)
            {
                HttpPostedFile file = files[i];
                string name = file.FileName;
                // Empty file inputs are skipped.
                if (name != null && name != "")
                {
                    int size = file.ContentLength;
                    // The limit is 3 × 1024000 = 3,072,000 bytes, so a file of that size or larger
                    // stops the whole submit; files saved earlier in the loop stay on disk and
                    // nothing is written to the database.
                    if (size >= 3 * 1024000)
                    {
                        System.Web.HttpContext.Current.Response.Write("<script language=javascript>alert('上传的图片不能大于3Mb');window.location='" + Request.RawUrl + "'</script>");
                        return;
                    }
                    if (!System.IO.Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(ManageFile + DateTime.UtcNow.ToString("yyyyMMdd"))))
                    {
                        System.IO.Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(ManageFile + DateTime.UtcNow.ToString("yyyyMMdd")));
                    }
                    // GetFileName drops any client-side directory part of the posted name.
                    string NewFileName = System.IO.Path.GetFileName(file.FileName);//文件名
                    if (NewFileName != "")
                    {
                        if (!StringHelper.IsImageFileName(NewFileName))
                        {
                            System.Web.HttpContext.Current.Response.Write("<script language=javascript>alert('只能上传图片文件');window.location='" + Request.RawUrl + "'</script>");
                            return;
                        }
                        string DirBase = Server.MapPath(ManageFile);
                        string FullName = DirBase + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + NewFileName;
                        if (System.IO.File.Exists(FullName))//照片名相同时另取文件名，不删除之前的照片
                        {
                            // For example, receipt.jpg becomes a 32-digit hex GUID, an underscore
                            // and receipt.jpg.
                            NewFileName = Guid.NewGuid().ToString("N") + "_" + NewFileName;
                            FullName = DirBase + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + NewFileName;
                        }
                        file.SaveAs(FullName);
                    }
                    // Only the first file slot is recorded, as a yyyyMMdd/name path relative to
                    // the BinkFile folder; later files are saved but not linked to the record.
                    if (i == 0 && System.IO.Path.GetFileName(files[0].FileName) != "")
                        model.ES_PlayMoney_BankFile = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + NewFileName;
                }
            }
        }
        catch (Exception)
        {
            // Any exception during upload alerts the user and reloads the page without saving the
            // record.
            Response.Write("<script language=javascript>alert('上传文件失败');window.location='" + Request.RawUrl + "'</script>");
            return;
        }

        if (Request.QueryString["id"] != null)//修改
        {
            model.ES_PlayMoney_BankID =Convert.ToInt32( Request.QueryString["id"].ToString());

            bool bb = bll.UpdateBinkInfo(model);
            if (bb)
            {
                // Passing false to Redirect lets the request finish instead of ending the response
                // at once.
                Response.Redirect("../Message.aspx?message=成功修改银行打款信息!&z=yes",false);
                
            }
            else
            {
                Response.Redirect("../Message.aspx?message=修改银行打款信息失败!&z=yes", false);

            }
        }
        else
        {
            int result = bll.Add(model);
            // Add reports success with a result greater than 0.
            if (result > 0)
            {
                Response.Redirect("../Message.aspx?message=成功添加银行打款信息!&z=yes", false);
                
            }
            else
            {
                Response.Redirect("../Message.aspx?message=添加银行打款信息失败!&z=yes", false);
            }
        }
    }
    /// <summary>
    /// Rebuilds the account drop-down: a placeholder with an empty value first, then one item per
    /// account, with Account_ShowName as its text and Account_ID as its value.
    /// </summary>
    public void BindAccInfo()
    {
        oa_manage.Model.ES_Manage_Account model = new oa_manage.Model.ES_Manage_Account();
        oa_manage.BLL.ES_Manage_Account bll = new oa_manage.BLL.ES_Manage_Account();
        DataSet ds = bll.GetAllList();
        typenum.Items.Clear();
        typenum.Items.Add(new ListItem("请选择收款账户", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string accid = dr["Account_ID"].ToString().Trim();
            string accshowname = dr["Account_ShowName"].ToString().Trim();
            typenum.Items.Add(new ListItem(accshowname, accid));
        }

    }
    /// <summary>
    /// Loads the record by ID into the form, showing the date as yyyy-MM-dd and selecting the
    /// account item whose value equals the record's account ID.
    /// </summary>
    public void BindBinkInfo(int binkid)
    {
        oa_manage.BLL.ES_PlayMoney_Bank bll = new oa_manage.BLL.ES_PlayMoney_Bank();
        oa_manage.Model.ES_PlayMoney_Bank model = new oa_manage.Model.ES_PlayMoney_Bank();
        model = bll.GetModel(binkid);
        txt_count.Text=model.ES_PlayMoney_BankInputCount;
        txt_jiner.Text= Convert.ToDecimal(model.ES_PlayMoney_BankNum).ToString();
        txt_moneydate.Text=Convert.ToDateTime(model.ES_PlayMoney_BankDate).ToString("yyyy-MM-dd");
        typenum.Items.FindByValue(model.ES_PlayMoney_AccountID.ToString()).Selected=true;
    }
}
