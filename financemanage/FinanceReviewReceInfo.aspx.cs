/*
 * Shows one receipt (invoice) record for review, lets the user correct it and upload images, then
 * saves it. On the first request Page_Load checks login and permission, resolves the user id,
 * fills the company list, and loads the record chosen by the query-string id, keeping its receipt
 * id in ViewState. Button1_Click repeats the checks and rejects non-image uploads before writing
 * anything. It updates the receipt row only when cb_xiugai is checked, saves the uploads into a
 * dated folder, and updates the file row, redirecting with the outcome. The query-string id names
 * the file record, and ViewState carries the receipt id from load to click.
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
using System.IO;
using System.Data.OleDb;

public partial class financemanage_FinanceReviewReceInfo : System.Web.UI.Page
{
    /// <summary>
    /// Filled only on the first load; the click handler does not read it.
    /// </summary>
    public int userid = 0;
    public int recid;//收款记录Id
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();

    private oa_manage.BLL.ES_Receipt recbll = new oa_manage.BLL.ES_Receipt();//收款
    private oa_manage.Model.ES_Receipt recmod = new oa_manage.Model.ES_Receipt();
    private oa_manage.BLL.ES_Receipt_Reginfo upbll = new oa_manage.BLL.ES_Receipt_Reginfo();
    private DataTable dt = new DataTable();
    public string htmlkongjian = "";
    /// <summary>
    /// Virtual folder prefix for invoice images, read from the ProfitFile app setting; stored image
    /// paths are relative to it.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["ProfitFile"];//上传发票图片路径
    public string fileimg = "";
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The client function getallid runs before the postback; returning false cancels it.
        Button1.Attributes.Add("onclick", "return getallid();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int perInt = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (perInt == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            userid = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            DdlMenu_bind();
            BindReceiptInfo();
        }
    }
    public void DdlMenu_bind()
    {
        oa_manage.BLL.ES_System_Company bll = new oa_manage.BLL.ES_System_Company();
        oa_manage.Model.ES_System_Company mol = new oa_manage.Model.ES_System_Company();
        DataSet comds = bll.GetList(" Company_Delflag=1 ");
        typenum.Items.Clear();
        // No placeholder is added here, so a company is selected by default and SelectedIndex is
        // always a real company.
        foreach (DataRow dr in comds.Tables[0].Rows)
        {
            string ids = dr["Company_ID"].ToString().Trim();
            string names = dr["Company_Name"].ToString().Trim();
            typenum.Items.Add(new ListItem(names, ids));
        }
    }
    public void BindReceiptInfo()
    {
        // A missing id converts to 0.
        Int32 id = Convert.ToInt32(Request.QueryString["id"]);
        DataSet rds = recbll.GetReceiptInfoByFileid(id);
        if (rds.Tables[0].Rows.Count > 0)
        {
            txt_taitou.Value = rds.Tables[0].Rows[0]["ES_ReceiptCopName"].ToString();
            txt_piaohao.Text = rds.Tables[0].Rows[0]["ES_Receipt_FileNum"].ToString();
            txt_jiner.Text = rds.Tables[0].Rows[0]["ES_Receipt_FileMoney"].ToString();
            txt_count.Text = rds.Tables[0].Rows[0]["ES_ReceiptCount"].ToString();
            txt_piaodate.Text = Convert.ToDateTime(rds.Tables[0].Rows[0]["ES_Receipt_FileDate"].ToString()).ToString("yyyy-MM-dd");
            // The stored type id must be one of the listed companies, because FindByValue returns
            // null when no item matches.
            typenum.Items.FindByValue(rds.Tables[0].Rows[0]["ES_ReceiptTypeName"].ToString()).Selected = true;
            // Prefix plus the stored relative path, for example ProfitFile followed by
            // yyyyMMdd/name.jpg.
            fileimg = ManageFile + rds.Tables[0].Rows[0]["ES_Receipt_FileImg"].ToString();
            recid = Convert.ToInt32(rds.Tables[0].Rows[0]["ES_ReceiptID"].ToString());
            // Page fields are re-created on every request, so the receipt id is kept in ViewState
            // to survive until the click.
            ViewState["recid"] = recid;
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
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
        // If no record was found on load, ViewState holds nothing and this gives 0.
        recid = Convert.ToInt32(ViewState["recid"]);
        recmod = new oa_manage.Model.ES_Receipt();//收款表
        recmod.ES_ReceiptCopName = txt_taitou.Value.Trim();
        recmod.ES_ReceiptCount = txt_count.Text.Trim();
        recmod.ES_ReceiptTypeName = Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);
        recmod.ES_ReceiptID = recid;//接收的项目收款记录编号
        // Every upload slot is checked before any write, so one non-image file stops the whole
        // save; slots with no file name are skipped.
        for (int j = 0; j < Request.Files.Count; j++)
        {
            string checkName = Path.GetFileName(Request.Files[j].FileName);
            if (!string.IsNullOrEmpty(checkName) && !StringHelper.IsImageFileName(checkName))
            {
                Response.Write("<script language=javascript>alert('只能上传图片文件');window.location='" + Request.RawUrl + "'</script>");
                return;
            }
        }
        // The receipt row is updated only when the checkbox is ticked, and its return value is not
        // checked.
        if (cb_xiugai.Checked == true)//需要修改
        {
           oa_manage.BLL.ES_Receipt receiptbll = new oa_manage.BLL.ES_Receipt();
            receiptbll.UpdateByID(recmod);
        }
        oa_manage.Model.ES_Receipt_File filemod = new oa_manage.Model.ES_Receipt_File();//文件表
        oa_manage.BLL.ES_Receipt_File filebll = new oa_manage.BLL.ES_Receipt_File();
        filemod.ES_Receipt_FileMoney = Convert.ToDecimal(txt_jiner.Text.Trim());
        filemod.ES_Receipt_FileNum = txt_piaohao.Text.Trim();
        filemod.ES_Receipt_FileDate = Convert.ToDateTime(txt_piaodate.Text.Trim());
        // The file row to update is the one named by the query-string id.
        filemod.ES_Receipt_FileID = Convert.ToInt32(Request.QueryString["id"]);//接收的文件记录编号
        System.Web.HttpFileCollection uploadFiles = System.Web.HttpContext.Current.Request.Files;
        try
        {
            for (int i = 0; i < uploadFiles.Count; i++)
            {
                System.Web.HttpPostedFile file = uploadFiles[i];
                string ext = file.FileName;
                if (ext != null && ext != "")
                {
                    int intlen = file.ContentLength;
                    // The limit is 3072000 bytes, so a file of exactly 3072000 bytes is refused.
                    if (intlen >= 3072000)  //大小在3M以内即3072000
                    {
                        System.Web.HttpContext.Current.Response.Write("<script language=javascript>alert('上传的图片不能大于3Mb');window.location='" + Request.RawUrl + "'</script>");
                        return;
                    }
                    // Files are grouped into a folder named for the current UTC day (yyyyMMdd)
                    // under ProfitFile, which is created if missing.
                    if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(ManageFile + DateTime.UtcNow.ToString("yyyyMMdd"))))
                    {
                        Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(ManageFile + DateTime.UtcNow.ToString("yyyyMMdd")));
                    }
                    string objFileName = System.IO.Path.GetFileName(file.FileName);
                    if (objFileName != "")
                    {
                        String targetPath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + objFileName;
                        // On a name clash, a 32-hex-digit GUID and an underscore are prefixed, so
                        // scan.jpg becomes <guid>_scan.jpg.
                        if (File.Exists(targetPath))
                        {
                            objFileName = Guid.NewGuid().ToString("N") + "_" + objFileName;
                            targetPath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + objFileName;
                        }
                        file.SaveAs(targetPath);
                    }
                    // Only the first upload slot sets the stored image path; files in later slots
                    // are saved to disk but not recorded, and an empty first slot leaves the path
                    // unset.
                    if (i == 0 && objFileName != "")
                    {
                        filemod.ES_Receipt_FileImg = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + objFileName;
                    }
                }
            }
        }
        catch (Exception)
        {
            Response.Redirect("../Message.aspx?message=更新发票内容失败！&z=no", false);
            return;
        }
        bool rrs = filebll.UpdateByID(filemod);
        if (rrs == true)
        {
            Response.Redirect("../Message.aspx?message=更新发票内容成功！&z=yes&oldurl=receiptlist", false);
        }
        else
        {
            Response.Redirect("../Message.aspx?message=更新发票内容失败！&z=no", false);
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("FinanceReceiptList.aspx");
    }
}
