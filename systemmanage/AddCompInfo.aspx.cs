/*
 * Adds a company record or, when an "id" query value is present, edits that record. On the first
 * load with an id, BindInfo fills the form from the stored model. On submit, btn_submit_Click
 * copies the form into the company model and saves any uploaded files into a per-company folder
 * under the ManageFile app setting. It then either inserts the record after a duplicate-name check
 * or updates it. GetCompanyFolder returns null when the company name would resolve outside the
 * base folder, and in that case no files are written.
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
using System.IO;
using oa_manage.BLL;
using System.Data.SqlClient;
public partial class systemmanage_AddCompInfo : System.Web.UI.Page
{
  oa_manage.BLL.ES_System_Company combll = new oa_manage.BLL.ES_System_Company();
  oa_manage.Model.ES_System_Company company = new oa_manage.Model.ES_System_Company();
  ES_ManageUser userbll = new ES_ManageUser();
  /// <summary>
  /// Virtual path of the upload root, read from appSettings and mapped with Server.MapPath in
  /// GetCompanyFolder.
  /// </summary>
  public String ManageFile = System.Configuration.ConfigurationManager.AppSettings["ManageFile"];
  DataSet ds = new DataSet();
  public String id = "";
  protected void Page_Load(object sender, EventArgs e)
  {
    // The client-side checktxt() runs before the postback; if it returns false, the submit is
    // cancelled.
    btn_submit.Attributes.Add("onclick", "return checktxt();");
    if (!IsPostBack)
    {
      if (Session["username"] == null)
      {
        Response.Write("<script>parent.location.href='../login.aspx';</script>");
        return;
      }
      // With no id, or an empty one, the form stays blank for a new entry.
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
    DataSet userds = new DataSet();
    // The result fills Company_ManageUser_ID below, and Rows[0] there expects at least one row for
    // the session user name.
    userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
    company.Company_Name = txt_cname.Value.Trim();
    company.Company_Legal = txt_legal.Text.Trim();
    company.Company_Address = txt_address.Text.Trim();
    // Blank optional fields keep the model's defaults; non-blank date or capital text must parse,
    // and this code is outside any try.
    if (txt_establish.Text.Trim() != "")
    {
      company.Company_Establish = Convert.ToDateTime(txt_establish.Text.Trim());
    }
    company.Company_Notes = txt_cnote.Text.Trim();
    if (txt_capital.Text.Trim() != "")
    {
      company.Company_RegCapital = Convert.ToDecimal(txt_capital.Text.Trim());
    }
    if (txt_regnum.Text.Trim() != "")
    {
      company.Company_RegNum = txt_regnum.Text.Trim();
    }
    company.Company_Scanning = "";
    company.Company_AddTime = DateTime.Now;
    company.Company_Delflag = 1;
    company.Company_GeneralTaxpayer = int.Parse(ddl_comptype.SelectedValue);
    company.Company_ManageUser_ID = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
    // The establish date is set again here, and a blank value becomes 1900-01-01.
    if (txt_establish.Text.Trim() != "")
    {
      company.Company_Establish = Convert.ToDateTime(txt_establish.Text.Trim());
    }
    else
    {
      company.Company_Establish = Convert.ToDateTime("1900-01-01");
    }
    //收件人
    company.Company_Delivery_Name = txt_devname.Text.Trim();
    company.Company_Delivery_Phone = txt_devphone.Text.Trim();
    company.Company_Delivery_Tel = txt_devtel.Text.Trim();
    company.Company_Delivery_Address = txt_devaddress.Text.Trim();
    // A new entry (no id in the query) is rejected when CheckExitByName finds a company with that
    // name; the check runs before any file is written.
    if (Request.QueryString["id"] == null && combll.CheckExitByName(txt_cname.Value.Trim()) > 0)
    {
      Response.Write("<script>alert('本企业已经登记不能重复添加！');</script>");
      return;
    }
    // Every posted file is handled, not just one input, and each is saved under the company
    // folder.
    HttpFileCollection files = HttpContext.Current.Request.Files;
    String filename = "";
    try
    {
      string companyFolder = GetCompanyFolder(txt_cname.Value.Trim());
      // A null folder ends the loop at once, so no file is written and filename stays empty.
      for (int i = 0; companyFolder != null && i < files.Count; i++)
      {//循环读取文件并保存
        HttpPostedFile file = files[i];
        //检查文件夹是否存在，不存在则创建此文件夹
        if (!Directory.Exists(companyFolder))
        {
          Directory.CreateDirectory(companyFolder);
        }
        // GetFileName drops any client directory part; a file is skipped if its name is empty or
        // StringHelper.IsServerExecutable flags it.
        string filaname = Path.GetFileName(file.FileName);
        if (filaname != "" && !oa_manage.DBUtility.StringHelper.IsServerExecutable(filaname))
        {
          string aFilePath = Path.Combine(companyFolder, filaname);
          // An existing file with the same name is replaced.
          if (File.Exists(aFilePath))
          {
            File.Delete(aFilePath);
          }
          file.SaveAs(aFilePath);
          filename = filename + txt_cname.Value.Trim() + "/" + filaname;


        }

      }
      // Reached only if the loop finishes; any exception in the upload block is swallowed, and
      // Company_Scanning keeps the empty string set earlier.
      company.Company_Scanning = filename;
    }
    catch (Exception)
    {
    }
    if (Request.QueryString["id"] == null)
    {
      //查询登记的企业是否存在
      int rowcount = combll.CheckExitByName(txt_cname.Value.Trim());
      if (rowcount > 0)
      {
        Response.Write("<script>alert('本企业已经登记不能重复添加！');</script>");
        return;
      }
      try
      {
        // Worked case: if GetMaxId returns 1, Company_ID becomes 0; if it returns 7, Company_ID
        // becomes 7.
        int maxid = combll.GetMaxId();
        if (maxid == 1)
        {
          company.Company_ID = 0;
        }
        else
        {
          company.Company_ID = maxid;
        }
        // Add's boolean chooses the message; both outcomes send z=yes.
        bool flag = combll.Add(company);
        if (flag)
        {
          Response.Redirect("../Message.aspx?message=成功添加企业信息!&z=yes", false);
        }
        else
        {
          Response.Redirect("../Message.aspx?message=添加企业信息失败!&z=yes", false);
        }
      }
      catch (Exception ex)
      {
        Response.Redirect("../Message.aspx?message=" + ex.Message.ToString() + "&z=yes", false);
      }
    }
    else
    {
      String id = Request.QueryString["id"].ToString();
      if (id != "")
      {
        company.Company_ID = int.Parse(id);
        // When no new file was saved, the stored Scanning value is reloaded, so an edit without
        // uploads keeps the earlier files.
        if (filename == "") company.Company_Scanning = combll.GetModel(company.Company_ID).Company_Scanning;
        combll.Update(company);
        Response.Redirect("../Message.aspx?message=成功修改企业信息！&z=yes", false);
      }

    }

  }
  protected void Button1_Click(object sender, EventArgs e)
  {



  }
  /// <summary>
  /// Example: with base "D:\files" and name "Acme", the result is "D:\files\Acme". A name like
  /// "..\x" resolves outside the base, fails both tests and yields null. The comparison ignores
  /// case, and the added separator stops a sibling path such as "D:\filesX" from passing the prefix
  /// test.
  /// </summary>
  private string GetCompanyFolder(string companyName)
  {
    string baseDir = Path.GetFullPath(Server.MapPath(ManageFile)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    string folder = Path.GetFullPath(Path.Combine(baseDir, companyName)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
    if (!string.Equals(folder, baseDir, StringComparison.OrdinalIgnoreCase)
        && !folder.StartsWith(baseDir + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
    {
      return null;
    }
    return folder;
  }
  /// <summary>
  /// 绑定企业详细信息
  /// </summary>
  public void BindInfo()
  {
    company = new oa_manage.Model.ES_System_Company();
    // The id is parsed again from the query string, so a non-numeric id throws here.
    company = combll.GetModel(int.Parse(Request.QueryString["id"].ToString()));
    txt_cname.Value = company.Company_Name;
    txt_legal.Text = company.Company_Legal;
    //代表人
    txt_address.Text = company.Company_Address;
    // Convert.ToString formats the date with the current culture, and Convert.ToDateTime on submit
    // reads the text back with that same culture.
    txt_establish.Text = Convert.ToString(company.Company_Establish);
    txt_cnote.Text = company.Company_Notes;
    txt_capital.Text = company.Company_RegCapital.ToString();
    if (company.Company_RegNum != null)
    {
      txt_regnum.Text = company.Company_RegNum.ToString();
    }
    // If ddl_comptype has items but none with this value, setting SelectedValue throws.
    ddl_comptype.SelectedValue = company.Company_GeneralTaxpayer.ToString();
    //收件人
    txt_devname.Text = company.Company_Delivery_Name;
    txt_devtel.Text = company.Company_Delivery_Tel;
    txt_devphone.Text = company.Company_Delivery_Phone;
    txt_devaddress.Text = company.Company_Delivery_Address;
  }


}
