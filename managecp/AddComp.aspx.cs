/*
 * Creates or edits a company record owned by the logged-in management user. On first load the page
 * requires a session user name and, when a non-empty id is in the query string, fills the form
 * through BindInfo. On submit it builds the company model from the form and saves uploaded scan
 * files into a per-company folder under the configured ManageFile directory. It then adds a new
 * record when there is no id, or updates the existing one after checking that the current user
 * owns it, and redirects to Message.aspx with the outcome.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.DAL;
using oa_manage.Common;
using oa_manage.BLL;
using System.Data.OleDb;
using System.IO;


public partial class managecp_AddComp : System.Web.UI.Page
{
    /// <summary>
    /// A fresh page instance is created for every request, so this model is filled either by
    /// BindInfo or by the submit handler, never carried between requests.
    /// </summary>
    oa_manage.BLL.ES_Company combll = new oa_manage.BLL.ES_Company();
    oa_manage.Model.ES_Company company = new oa_manage.Model.ES_Company();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    public static string connectionString = ConfigurationManager.AppSettings["SQLConnString"];
    public string ManageFile = ConfigurationManager.AppSettings["ManageFile"];
    DataSet ds = new DataSet();
    public string id = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The returned value of checktxt decides whether the browser posts back at all, so this
        // client check runs before any server-side handling.
        btn_submit.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            // This check runs only on the first load; postbacks repeat it at the start of
            // btn_submit_Click.
            if (Session["username"] == null)
            {
               Response.Write("<script>parent.location.href='../login.aspx';</script>");
               return;
            }
            if (Request.QueryString["id"] != null)
            {
                id = Request.QueryString["id"].ToString();
                if (id != "")
                {
                    BindInfo();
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
        DataTable dt = new DataTable();
        oa_manage.BLL.ES_Company bll1 = new oa_manage.BLL.ES_Company();
        // Takes the first row of the list sorted by Company_Reorder descending, which is the
        // highest order value, so the new record sorts after it: a highest value of 7 gives 8, and
        // an empty table gives 1.
        DataSet ds1 = bll1.GetList(1, "", "Company_Reorder desc");
        dt = new DataTable();
        dt = ds1.Tables[0];
        int orderby1 = dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["Company_Reorder"]) : 0;
        company.Company_Reorder = orderby1 + 1;
        // Rows[0] below assumes the session user name matches a management user row.
        DataSet dsuser = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // The stored name is filtered by softhtmlstr, but the scan folder and the stored scan
        // paths below use the raw trimmed name.
        company.Company_Name = softhtmlstr(txt_cname.Value.ToString()).Trim();
        company.Company_Legal = txt_legal.Text.Trim();
        company.Company_Address = txt_address.Text.Trim();
        if (txt_establish.Text.Trim() != "")
        {
            company.Company_Establish = Convert.ToDateTime(txt_establish.Text.Trim());
        }   
        company.Company_Notes=txt_cnote.Text.Trim();
        if(txt_capital.Text.Trim()!="")
        {
            company.Company_RegCapital=Convert.ToDecimal(txt_capital.Text.Trim());
        }
        if (txt_regnum.Text.Trim() != "")
        {
            company.Company_RegNum=txt_regnum.Text.Trim();
        }
        company.Company_Scanning = "";
        company.Company_AddTime=DateTime.Now;
        company.Company_Delflag = 1;
        company.Company_verifyType = 0;
        company.Company_Type=int.Parse(ddl_comptype.SelectedValue);
        company.ManageUser_ID=int.Parse(dsuser.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        // A blank establishment date is stored as 1900-01-01, and BindInfo later shows that value
        // as it is.
        if(txt_establish.Text.Trim()!="")
        {
            company.Company_Establish=Convert.ToDateTime(txt_establish.Text.Trim());
        }
        else
        {
            company.Company_Establish=Convert.ToDateTime("1900-01-01");
        }
        company.Company_Delivery_Name=txt_devname.Text.Trim();
        company.Company_Delivery_Phone=txt_devphone.Text.Trim();
        company.Company_Delivery_Tel=txt_devtel.Text.Trim();
        company.Company_Delivery_Address=txt_devaddress.Text.Trim();
        // The duplicate-name check applies only when adding; edits carry an id and skip it.
        if (Request.QueryString["id"] == null && combll.CheckExitByName(softhtmlstr(txt_cname.Value.ToString()).Trim(),int.Parse(dsuser.Tables[0].Rows[0]["ManageUser_ID"].ToString())) > 0)
        {
            Response.Write("<script>alert('本企业已经登记不能重复添加！');</script>");
            return;
        }
        HttpFileCollection files = HttpContext.Current.Request.Files;
        string sql = "";
        try
        {
            // Both paths are made absolute so that IsInsideFolder compares resolved locations; a
            // name such as "..\x" resolves outside baseDir and is rejected.
            string baseDir = Path.GetFullPath(Server.MapPath(ManageFile));
            string compDir = Path.GetFullPath(Path.Combine(baseDir, txt_cname.Value.Trim()));
            if (!IsInsideFolder(baseDir, compDir))
            {
                throw new InvalidOperationException("Invalid company folder name.");
            }
            // The company folder is created only when at least one file part was posted.
            for (int iFile = 0; iFile < files.Count; iFile++)
            {
                HttpPostedFile file = files[iFile];
                if (!Directory.Exists(compDir))
                {
                    System.IO.Directory.CreateDirectory(compDir);
                }

                string fileName;
                // GetFileName drops any client-side directory part, and empty names (file inputs
                // left blank) are skipped.
                fileName = Path.GetFileName(file.FileName);
                if(fileName!="" && !oa_manage.DBUtility.StringHelper.IsServerExecutable(fileName))
                {
                    string filePath = Path.Combine(compDir, fileName);
                    if (!IsInsideFolder(compDir, Path.GetFullPath(filePath)))
                    {
                        continue;
                    }
                    // An upload with the same name replaces the earlier file.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    file.SaveAs(filePath);
                    // Each saved file adds "companyname/filename", relative to ManageFile, to the
                    // string.
                    sql = sql + txt_cname.Value.Trim() + "/" + fileName ;
                }
            
            }
            // This is reached only if the whole loop finishes; any exception leaves
            // Company_Scanning as "" and the record is still saved.
            company.Company_Scanning = sql;
        }
        catch (Exception)
        {
        }
        if (Request.QueryString["id"] == null)
        {
            // The duplicate check is repeated after the uploads; on a hit, files already written
            // stay on disk.
            int icheck = combll.CheckExitByName(softhtmlstr(txt_cname.Value.ToString()).Trim(),int.Parse(dsuser.Tables[0].Rows[0]["ManageUser_ID"].ToString()));
            if (icheck > 0)
            {
                Response.Write("<script>alert('本企业已经登记不能重复添加！');</script>");
                return;
            }
            try
            {
                int flag = combll.Add(company);
                if (flag > 0)
                {
                    // Passing false to Redirect lets the request finish normally instead of
                    // aborting the thread, which keeps the catch below from catching the abort.
                    Response.Redirect("../Message.aspx?message=成功添加企业信息!&z=yes", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=添加企业信息失败!&z=no", false);
                }
            }
            catch (Exception exception)
            {
                Response.Redirect("../Message.aspx?message="+exception.Message.ToString()+"&z=no", false);
            }
           
        }
        else
        {
            string Comp_ID = Request.QueryString["id"].ToString();
            if (Comp_ID != "")
            {
                company.Company_ID = int.Parse(Comp_ID);
                // The stored owner must match the current user; a missing record or another user's
                // record ends the edit without saving.
                oa_manage.Model.ES_Company old = combll.GetModel(company.Company_ID);
                if (old == null || old.ManageUser_ID != company.ManageUser_ID)
                {
                    Response.Redirect("../Message.aspx?message=修改企业信息失败！&z=no", false);
                    return;
                }
                //修改时没有上传新扫描件则保留原扫描件
                if (sql == "") company.Company_Scanning = old.Company_Scanning;
                combll.Update(company);
                Response.Redirect("../Message.aspx?message=成功修改企业信息！&z=yes", false);
            }
        }
    }

    public void BindInfo()
    {
        company = new oa_manage.Model.ES_Company();
        // Anyone who opens a company owned by another user is sent back to the list before any
        // field is filled.
        company = combll.GetModel(int.Parse(Request.QueryString["id"].ToString()));
        if (company.ManageUser_ID != int.Parse(userbll.GetUserInfoByUserName(Session["username"].ToString()).Tables[0].Rows[0]["ManageUser_ID"].ToString()))
        {
            Response.Redirect("CompanyList.aspx", false);
            return;
        }
        
        txt_cname.Value = company.Company_Name;
        txt_legal.Text = company.Company_Legal;
        txt_address.Text = company.Company_Address;
        txt_establish.Text = Convert.ToString(company.Company_Establish);
        txt_cnote.Text = company.Company_Notes;
        txt_capital.Text = company.Company_RegCapital.ToString();
        if(company.Company_RegNum!=null)
        {
            txt_regnum.Text = company.Company_RegNum.ToString();
        }
        ddl_comptype.SelectedValue=company.Company_Type.ToString();
        txt_devname.Text=company.Company_Delivery_Name;
        txt_devtel.Text=company.Company_Delivery_Tel;
        txt_devphone.Text=company.Company_Delivery_Phone;
        txt_devaddress.Text=company.Company_Delivery_Address;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("CompanyList.aspx");
    }

    /// <summary>
    /// A trailing separator is added to both paths, so "C:\files\ab" is not treated as containing
    /// "C:\files\abc", and a path equal to the root counts as inside. The comparison ignores case.
    /// </summary>
    private static bool IsInsideFolder(string baseDir, string path)
    {
        char sep = Path.DirectorySeparatorChar;
        string root = baseDir.TrimEnd(sep, Path.AltDirectorySeparatorChar) + sep;
        string full = path.TrimEnd(sep, Path.AltDirectorySeparatorChar) + sep;
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Removes dots, brackets, single quotes, colons, semicolons, tabs and line breaks; null
    /// becomes "". For example "A.B;C" becomes "ABC".
    /// </summary>
    public static string softhtmlstr(string chr)
    {
        if (chr == null)
        {
            return "";
        }
        chr = chr.Replace(".", "");
        chr = chr.Replace("[", "");
        chr = chr.Replace("]", "");
        chr = chr.Replace("'", "");
        chr = chr.Replace(":", "");
        chr = chr.Replace("\r\n", "");
        chr = chr.Replace("\r", "");
        chr = chr.Replace("\n", "");
        chr = chr.Replace(";", "");
        chr = chr.Replace("\t", "");
        return chr;
    }
}
