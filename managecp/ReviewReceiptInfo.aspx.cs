/*
 * Shows, read-only, the registration, receipt request and issued receipt for the serial number in
 * the "sernum" query value. It first requires a session user and a nonzero permission for this
 * page. Each lookup takes its first row and fills public strings used for display, and the issued
 * receipt's invoice files are bound to a repeater with display columns added.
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
using System.Data.SqlClient;
using oa_manage.DBUtility;

public partial class managecp_ReviewReceiptInfo : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    /// <summary>
    /// Comes from the "ProfitFile" app setting and is prefixed to stored receipt file names to form
    /// image URLs.
    /// </summary>
    public string ManageFile = System.Configuration.ConfigurationManager.AppSettings["ProfitFile"];
    private oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    private oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();

    private oa_manage.BLL.ES_Receipt_Reginfo recbll = new oa_manage.BLL.ES_Receipt_Reginfo();
    private oa_manage.BLL.ES_Receipt piaobll = new oa_manage.BLL.ES_Receipt();

    public string compname = "";
    public string softname = "";
    public string sername = "";
    public string vername = "";
    public string gongzuori = "";
    public string guanfei = "";
    public string allmoney = "";
    public string zhengshuhao = "";

    public string regtype = "";

    public string guanfeikai = "";
    public string dakuanxin = "";
    public string kaipiaotaitou = "";
    public string kaipiaojiner = "";
    public string kaipiaodanwei = "";
    public string kaipiaodate = "";
    public string kaipiaocount = "";
    public string kaipiaoname = "";
    public string fapiaotaitou = "";
    public string fapiaojiner = "";
    public string fapiaodanwei = "";
    public string shenhename = "";
    public string shenhedate = "";
    public string fapiaodate = "";
    public string shenhecount = "";
    public string fapiaofile = "";
    public string fapiaocount = "";
    public string fapiaohao = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
            }
            else
            {
                //读取当前页面权限
                int permissionValue = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
                // A permission value of 0 shows an alert and sends the parent frame to the index
                // page; any other value lets the page render.
                if (permissionValue == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                else
                {
                    // Without "sernum", all display strings stay empty.
                    if (Request.QueryString["sernum"] != null)
                    {
                        string sernum = Request.QueryString["sernum"].ToString();
                        Bind(sernum);

                        BindReceiptInfo(sernum);

                        BindkaipiaoInfo(sernum);
                    }
                }
            }
        }
    }
 public void Bind(string sernum)
    {

        DataSet ds = bll.GetSoftInfoBySernum(0,sernum);
        if (ds.Tables[0].Rows.Count > 0)
        {

            sername =ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            zhengshuhao = ds.Tables[0].Rows[0]["ES_Reginfo_CertificateNo"].ToString();
            compname = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            regtype = ds.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();
            gongzuori = ds.Tables[0].Rows[0]["SpeedReg_Name"].ToString();
            allmoney = ds.Tables[0].Rows[0]["ES_Reginfo_TotalPrice"].ToString();
            guanfei = ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"].ToString();
            guanfeikai = ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
            dakuanxin = ds.Tables[0].Rows[0]["ES_Payinfo_Remark"].ToString();
           

        }
    }

 /// <summary>
 /// Fills the receipt-request fields. Note that fapiaocount comes from the request's count here,
 /// while kaipiaocount is set in BindkaipiaoInfo from the issued receipt.
 /// </summary>
 public void BindReceiptInfo(string sernum)
 {
     DataSet recds = new DataSet();
     recds = recbll.GetReceiptInfoBySernum(sernum);
     if (recds.Tables[0].Rows.Count > 0)
     {
         kaipiaotaitou = recds.Tables[0].Rows[0]["ES_Receipt_Reginfo_CopName"].ToString();
         kaipiaojiner = recds.Tables[0].Rows[0]["ES_Receipt_Reginfo_Money"].ToString();
         kaipiaodanwei = recds.Tables[0].Rows[0]["Company_Name"].ToString();
         kaipiaodate = Convert.ToDateTime(recds.Tables[0].Rows[0]["ES_ReceiptInputDate"]).ToString("yyyy-MM-dd");
         kaipiaoname = recds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
         fapiaocount = recds.Tables[0].Rows[0]["ES_Receipt_Reginfo_Count"].ToString();
     }
 }

 /// <summary>
 /// Fills the issued-receipt fields, then loads the file rows for that receipt's ES_ReceiptID. Four
 /// string columns are added to the returned table in place and filled per row. The repeater is
 /// bound only when an issued receipt exists.
 /// </summary>
 public void BindkaipiaoInfo(string sernum)
 {
     DataSet fapds = piaobll.GetReceiptInfoBySernum(sernum);
     if (fapds.Tables[0].Rows.Count > 0)
     {
         fapiaotaitou = fapds.Tables[0].Rows[0]["ES_ReceiptCopName"].ToString();
         fapiaodanwei = fapds.Tables[0].Rows[0]["Company_Name"].ToString();
         shenhename = fapds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
         shenhedate =Convert.ToDateTime(fapds.Tables[0].Rows[0]["ES_ReceiptRewDate"]).ToString("yyyy-MM-dd");
         kaipiaocount = fapds.Tables[0].Rows[0]["ES_ReceiptCount"].ToString();
         fapiaohao = fapds.Tables[0].Rows[0]["ES_ReceiptNum"].ToString();
         fapiaofile =ManageFile+ fapds.Tables[0].Rows[0]["ES_ReceiptFile"].ToString();

         int fapid = Convert.ToInt32(fapds.Tables[0].Rows[0]["ES_ReceiptID"].ToString());

         oa_manage.BLL.ES_Receipt_File recfilebll = new oa_manage.BLL.ES_Receipt_File();
         DataSet filerecds = recfilebll.GetList(" ES_Receipt_File_ReceiptID=" + fapid + "");
         DataTable dtrec = new DataTable();
         dtrec = filerecds.Tables[0];
         dtrec.Columns.Add("fapiaoimg", typeof(string));
         dtrec.Columns.Add("fapiaonum", typeof(string));
         dtrec.Columns.Add("fapiaoprice", typeof(string));
         dtrec.Columns.Add("fapiaodate", typeof(string));
         for (int i = 0; i < dtrec.Rows.Count; i++)
         {
             // Each image URL is ManageFile followed by the stored file name, and each date is cut
             // to yyyy-MM-dd for display.
             dtrec.Rows[i]["fapiaoimg"] = ManageFile + dtrec.Rows[i]["ES_Receipt_FileImg"];
             dtrec.Rows[i]["fapiaonum"] = dtrec.Rows[i]["ES_Receipt_FileNum"].ToString();
             dtrec.Rows[i]["fapiaoprice"] = dtrec.Rows[i]["ES_Receipt_FileMoney"].ToString();
             dtrec.Rows[i]["fapiaodate"] = Convert.ToDateTime(dtrec.Rows[i]["ES_Receipt_FileDate"]).ToString("yyyy-MM-dd");
         }
         rep_soft.DataSource = dtrec;
         rep_soft.DataBind();
     }
 }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Only closes the browser window on the client; nothing is saved.
        Response.Write("<script>window.opener=null;window.close();</script>");

    }
}
