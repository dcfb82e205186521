/*
 * Records an invoice, with scanned invoice images, for the software registrations named in the
 * sernum query string. On first load it lists those registrations with a price total in the footer
 * and fills the invoicing-company dropdown. Button1_Click checks every upload before any write,
 * then inserts the receipt. It saves each file into a dated folder with its own date, amount and
 * number row, and finally links the registrations to the new receipt id. ChangeString turns the
 * comma-separated sernum parameter into quoted SQL literals for both the listing query and the
 * linking update.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using oa_manage.DBUtility;
using oa_manage.BLL;
using oa_manage.Model;

public partial class financemanage_FinanceAddReceipt : System.Web.UI.Page
{
    /// <summary>
    /// Root folder for uploaded invoice images, read from the ProfitFile app setting; each upload
    /// day gets a yyyyMMdd subfolder beneath it.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["ProfitFile"];
    UserModelRole umr = new UserModelRole();
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo mod = new oa_manage.Model.ES_Company_Reginfo();

    DataTable dt = new DataTable();
    public int userid;
    /// <summary>
    /// Running total for the grid footer; a new page object is built per request, so it starts at 0
    /// on every bind.
    /// </summary>
    public int mysum1 = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");
        GridView1.Attributes.Add("style", "table-layout:fixed");
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            Response.End();
            return;
        }
        int npage = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
        if (npage == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            Response.End();
            return;
        }
        if (!IsPostBack)
        {
            BindSoftInfo();
            DdlMenu_bind();
        }
    }

    public void DdlMenu_bind()
    {
        oa_manage.BLL.ES_System_Company bll = new oa_manage.BLL.ES_System_Company();
        oa_manage.Model.ES_System_Company mod = new oa_manage.Model.ES_System_Company();
        // Only companies matching Company_Delflag=1 are listed, and no placeholder is added, so
        // the first company is selected by default.
        DataSet ds = bll.GetList(" Company_Delflag=1");
        this.typenum.Items.Clear();

        foreach (DataRow dr_type in ds.Tables[0].Rows)
        {
            string value_id = dr_type["Company_ID"].ToString().Trim();
            string comp_name = dr_type["Company_Name"].ToString().Trim();
            this.typenum.Items.Add(new ListItem(comp_name, value_id));
        }
    }

    public void BindSoftInfo()
    {       
        string ss = "";
        // The sernum parameter is required; ChangeString splits it and cannot work on a missing
        // value.
        string sernum = Request.QueryString["sernum"];
        ss = ChangeString(sernum);
        DataSet ds = bll.GetSoftInfoAndFinceBySernum(userid, ss);

        dt = new DataTable();
        dt = ds.Tables[0];

        // Integer copies of the two prices and the company name are appended so the grid can bind
        // them by these names.
        dt.Columns.Add("tolpice", typeof(int));
        dt.Columns.Add("govpice", typeof(int));
        dt.Columns.Add("kaipiao", typeof(string));
        for (int n = 0; n < dt.Rows.Count; n++)
        {
            dt.Rows[n]["tolpice"] = Convert.ToInt32(dt.Rows[n]["ES_Reginfo_TotalPrice"]);
            dt.Rows[n]["govpice"] = Convert.ToInt32(dt.Rows[n]["ES_Reginfo_GovPrice"]);
            dt.Rows[n]["kaipiao"] = dt.Rows[n]["Company_Name"].ToString();
        }
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }

    /// <summary>
    /// Turns a comma-separated list into single-quoted SQL string literals. It strips one leading
    /// and one trailing quote from each item and doubles any quote left inside. Example:
    /// A1,'B2',C'3 becomes 'A1','B2','C''3' once the last item's trailing comma is removed.
    /// </summary>
    public static string ChangeString(string str)
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        string[] resultarray = str.Split(',');
        for (int i = 0; i < resultarray.Length; i++)
        {
            string item = resultarray[i];
            if (item.StartsWith("'"))
            {
                item = item.Substring(1);
            }
            if (item.EndsWith("'"))
            {
                item = item.Substring(0, item.Length - 1);
            }
            result.Append(string.Format("'{0}',", item.Replace("'", "''")));
        }
        return result.Remove(result.Length - 1, 1).ToString();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        //先保存发票信息************************************************************************
        oa_manage.BLL.ES_Receipt receipt = new oa_manage.BLL.ES_Receipt();
        oa_manage.Model.ES_Receipt receipmod = new oa_manage.Model.ES_Receipt();

        receipmod.ES_ReceiptCopName = txt_taitou.Text.Trim();
        receipmod.ES_ReceiptRewDate = System.DateTime.Now;
        receipmod.ES_ReceiptCount = txt_count.Text.Trim();
        receipmod.ES_ReceiptTypeName = Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);

        oa_manage.BLL.ES_ManageUser manbll = new oa_manage.BLL.ES_ManageUser();

        DataSet dassuser = manbll.GetUserInfoByUserName(Session["username"].ToString());

        // The reviewer id comes from the first row returned for the session user, so that user
        // must exist in the user table.
        receipmod.ES_ReceiptRewID = int.Parse(dassuser.Tables[0].Rows[0]["ManageUser_ID"].ToString());

        // All uploads are checked before the receipt is inserted, so a rejected file stops the
        // request before anything is written.
        HttpFileCollection checkFiles = HttpContext.Current.Request.Files;
        for (int i = 0; i < checkFiles.Count; i++)
        {
            // Files of 2048000 bytes or more are refused and the page reloads; empty file slots
            // skip the image-type check.
            if (checkFiles[i].ContentLength >= 2048000)
            {
                Response.Write("<script language=javascript>alert('上传的图片不能大于2Mb');window.location='" + Request.RawUrl + "'</script>");
                return;
            }
            string checkName = string.IsNullOrEmpty(checkFiles[i].FileName) ? "" : Path.GetFileName(checkFiles[i].FileName);
            if (checkName != "" && !StringHelper.IsImageFileName(checkName))
            {
                Response.Write("<script language=javascript>alert('只能上传图片文件');</script>");
                return;
            }
        }

        // AddOne returns the new receipt id; a value of 0 or less is treated as failure.
        int reci_id = receipt.AddOne(receipmod);
        if (reci_id > 0)
        {
            //保存发票图片信息**************************************************************
            HttpFileCollection uploadFiles = HttpContext.Current.Request.Files;
            try
            {
                //循环上传多个文件(多个文件用循环上传)
                for (int i = 0; i < uploadFiles.Count; i++)
                {
                    HttpPostedFile postedfile = uploadFiles[i];

                    string filename = postedfile.FileName;
                    if (filename != null | filename != "")
                    {

                        //按照指定的日期格式创建子目录 
                        if (!Directory.Exists(HttpContext.Current.Server.MapPath(ManageFile + (DateTime.UtcNow.ToString("yyyyMMdd")))))
                        {
                            Directory.CreateDirectory(HttpContext.Current.Server.MapPath(ManageFile + (DateTime.UtcNow.ToString("yyyyMMdd"))));
                        }

                        //获取上传的客户端文件名 
                        string fileName = Path.GetFileName(postedfile.FileName);

                        //保存路径
                        if (fileName != "")
                        {
                            
                            string sFilePath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + fileName;
                            if (System.IO.File.Exists(sFilePath))
                            {
                                // On a name clash a 32-digit hexadecimal GUID and an underscore
                                // are put in front, e.g. a.jpg becomes <guid>_a.jpg. The stored
                                // image path below uses this final name.
                                fileName = Guid.NewGuid().ToString("N") + "_" + fileName;
                                sFilePath = Server.MapPath(ManageFile) + DateTime.UtcNow.ToString("yyyyMMdd") + "\\" + fileName;
                            }
                            postedfile.SaveAs(sFilePath);
                        }
                        if (Path.GetFileName(uploadFiles[i].FileName) != "")
                        {
                            oa_manage.Model.ES_Receipt_File mod = new oa_manage.Model.ES_Receipt_File();
                            mod.ES_Receipt_File_ReceiptID = reci_id;
                            // The upload's index i selects its txt_piaodate, txt_jiner and
                            // txt_piaohao text boxes in form1, pairing the i-th file with the i-th
                            // field set. An unparsable date or amount throws and lands in the
                            // catch block.
                            mod.ES_Receipt_FileDate = Convert.ToDateTime(((TextBox)form1.FindControl("txt_piaodate" + i)).Text.ToString());
                            mod.ES_Receipt_FileMoney = Convert.ToDecimal(((TextBox)form1.FindControl("txt_jiner" + i)).Text.ToString());
                            mod.ES_Receipt_FileNum = ((TextBox)form1.FindControl("txt_piaohao" + i)).Text.ToString();
                            mod.ES_Receipt_FileImg = DateTime.UtcNow.ToString("yyyyMMdd") + "/" + fileName;
                            oa_manage.BLL.ES_Receipt_File bli = new oa_manage.BLL.ES_Receipt_File();
                            bli.Add(mod);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception shows one alert and returns before the registrations are linked to
                // the receipt.
                Response.Write("<script>alert('填报发票内容失败，请稍后再试！！！');</script>");
                return;
            }
            string sernum="";
            string serid=Request.QueryString["sernum"];
            sernum = ChangeString(serid);
            oa_manage.BLL.ES_Receipt_Reginfo bllrrec = new oa_manage.BLL.ES_Receipt_Reginfo();
            // Links the registrations in the quoted sernum list to the new receipt id; success is
            // reported only when this update returns true.
            bool reg1 = bllrrec.UpdateBySernum(1, reci_id, sernum);

            if (reg1)
            {
                // Passing false ends the response without aborting the thread, so no
                // ThreadAbortException is raised inside the handler.
                Response.Redirect("../Message.aspx?message=成功添加发票信息!&z=yes&oldurl=fapiao",false);
            }
            else
            {
                Response.Write("<script>alert('填报发票内容失败，请稍后再试！！！');</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('填报发票内容失败，请稍后再试！！！');</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Write("<script language=javascript>history.go(-2);</script>");
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView rowview = (DataRowView)e.Row.DataItem;
            // Column 14 is read by position, so it depends on the query's column order. The footer
            // shows the sum, e.g. values 100 and 250 give 350.
            mysum1 += Convert.ToInt32(rowview[14]);
        }

        if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells[0].Text = "合计";
            e.Row.Cells[2].Text = mysum1.ToString();
        }
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's original background is kept in the script variable e on hover and restored
            // on mouse out.
            e.Row.Attributes.Add("onmouseover", "e=this.style.backgroundColor; this.style.backgroundColor='#99cc00'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=e");
        }
    }
}
