/*
 * Shows one registration record read-only in a popup window. On the first request Page_Load
 * requires a logged-in manager with a non-zero permission value for this page. Bind then loads the
 * record named by the id query string and fills the public string fields that the page markup
 * prints. It also resolves ids to display names through other lookups and hides labels for review
 * data that is absent. It builds HTML table rows for fee payments and corrections, and adds the
 * certificate or withdrawal date. Button1 only closes the window.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using oa_manage.DBUtility;


public partial class managecp_ShowSoftInfo : System.Web.UI.Page
{
    /// <summary>
    /// ASP.NET assigns these fields to the markup controls with the same IDs; Bind hides or
    /// relabels them.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl spuser;
    protected System.Web.UI.HtmlControls.HtmlGenericControl spdate;
    protected System.Web.UI.HtmlControls.HtmlGenericControl xiugairen;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.Label lab_name;
    protected System.Web.UI.HtmlControls.HtmlGenericControl labtype;
    protected System.Web.UI.HtmlControls.HtmlGenericControl countflg;
    protected System.Web.UI.WebControls.Label lab_pic;
    protected System.Web.UI.WebControls.Label lab_guanfei;
    protected System.Web.UI.WebControls.Label lab_zhengshu;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Checks the manager's page permission in Page_Load.
    /// </summary>
    private UserModelRole umr = new UserModelRole();
    /// <summary>
    /// Base paths from appSettings; Bind prefixes them to stored scan file names, the acceptance
    /// path serving for both acceptance and invoice scans.
    /// </summary>
    public string CertificateFile = System.Configuration.ConfigurationManager.AppSettings["Certificate"];
    public string AcceptanceFile = System.Configuration.ConfigurationManager.AppSettings["Acceptance"];
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    private oa_manage.BLL.ES_SpeedReg spbll = new oa_manage.BLL.ES_SpeedReg();
    oa_manage.Model.ES_SpeedReg spmol = new oa_manage.Model.ES_SpeedReg();

    /// <summary>
    /// Public so the markup can print them; each stays empty when Bind finds no value for it.
    /// </summary>
    public string compname = "";
    public string softname = "";
    public string vername = "";
    public string sername = "";
    public string gongzuori = "";
    public string guanfei = "";
    public string kaipiao = "";
    public string tijiaodata = "";
    public string chuzhengdata = "";
    public string shoulipic = "";
    public string guanfeipic = "";
    public string zhengshupic = "";
    public string dengjitype = "";
    public string dengjileibie = "";
    public string shenhe = "";
    public string shenheusername = "";
    public string shenhedate = "";
    public string shenhecount = "";
    public string xiugainame = "";
    public string tijiaoyuan = "";
    public string jiaokuantype = "";
    /// <summary>
    /// 缴款信息
    /// </summary>
    public string jiaokuanma = "";
    public string jiaokuanprice = "";
    public string jiaokuandate = "";
    public string jiaokuanren = "";
    public string jiaokuanbank = "";
    public string jiaokuantaitou = "";
    public string jiaokuanbeizhu = "";
    /// <summary>
    /// Accumulates the HTML rows for every fee record; getcorrect and getcerdate collect correction
    /// rows and the certificate or withdrawal date the same way.
    /// </summary>
    public string feestr = "";
    public string filename = "";
    public string getcerdate = "";
    public string getcorrect = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        // The checks and Bind run only on the first request, so after a postback the public fields
        // are empty.
        if (!IsPostBack)
        {
            if (Session["username"] == null)//判断管理员是否已经登录系统
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // The permission value is looked up by this page's script name and the user; 0 means
            // no access and sends the user back to the index page.
            int panduan = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (panduan == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            Bind();
        }
    }
    public void Bind()
    {
        // A missing or non-numeric id throws here; the id must also match a record, since
        // everything below reads row 0 of the result.
        int id = int.Parse(Request.QueryString["id"].ToString());
        DataSet ds = bll.GetCompInfoById(id);
        if (ds.Tables.Count > 0)
        {
            compname = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            sername = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            // Going through double drops trailing zeros, e.g. a stored 300.00 prints as 300.
            guanfei = Convert.ToDouble(ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"]).ToString();
            kaipiao = ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
            // Comparing ToString() with an empty string treats database nulls as missing, because
            // DBNull.ToString() returns an empty string.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"].ToString() != "")
            {
                tijiaodata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"].ToString() != "")
            {
                chuzhengdata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
            }
            // A missing review date hides the date span; a missing remark hides countflg the same
            // way.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviewDate"].ToString() != "")
            {
                shenhedate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_ReviewDate"]).ToString("yyyy-MM-dd");
            }
            else
            {
                spdate.Visible = false;
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_Remark"].ToString() != "")
            {
                shenhecount = ds.Tables[0].Rows[0]["ES_Reginfo_Remark"].ToString();
            }
            else
            {
                countflg.Visible = false;
            }
            // Only 1 counts as reviewed, and likewise as paid below; any other value, including 0,
            // shows the not-yet label.
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_Review"]) == 1)
            {
                shenhe = "【已审核】";
            }
            else
            {
                shenhe = "【未审核】";
            }
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_OffsetFlag"]) == 1)
            {
                jiaokuantype = "【已缴费】";
            }
            else
            {
                jiaokuantype = "【未缴费】";
            }
            // For each scan, an empty file name shows a not-found message in its label; otherwise
            // the configured base path plus the file name becomes the image path.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_Acceptance_Scanning"].ToString() == "")
            {
                lab_pic.Visible = true;
                lab_pic.Text = "受通扫描件不存在！！！";
            }
            else
            {
                shoulipic = AcceptanceFile + ds.Tables[0].Rows[0]["ES_Reginfo_Acceptance_Scanning"].ToString();
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_Invoice_Scanning"].ToString() == "")
            {
                lab_guanfei.Visible = true;
                lab_guanfei.Text = "官费扫描件不存在！！！";
            }
            else
            {
                guanfeipic = AcceptanceFile + ds.Tables[0].Rows[0]["ES_Reginfo_Invoice_Scanning"].ToString();
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_Certificate_Scanning"].ToString() == "")
            {
                lab_zhengshu.Visible = true;
                lab_zhengshu.Text = "证书扫描件不存在！！！";
            }
            else
            {
                zhengshupic = CertificateFile + ds.Tables[0].Rows[0]["ES_Reginfo_Certificate_Scanning"].ToString();
            }
            // Type codes 1 to 7 choose the registration kind and the captions for the name and
            // second field; any other code leaves dengjitype empty and the captions as in the
            // markup.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_Type"].ToString() == "1")
            {
                dengjitype = "软件著作权登记";
                lab_name.Text = "软件名称";
                labtype.InnerHtml = "版本号码";
            }
            else if (ds.Tables[0].Rows[0]["ES_Reginfo_Type"].ToString() == "2")
            {
                dengjitype = "作品著作权登记";
                lab_name.Text = "作品名称";
                labtype.InnerHtml = "作品类别";
            }
            else if (ds.Tables[0].Rows[0]["ES_Reginfo_Type"].ToString() == "3")
            {
                dengjitype = "商标注册";
                lab_name.Text = "商标名称";
                labtype.InnerHtml = "商标类别";
            }
            else if (ds.Tables[0].Rows[0]["ES_Reginfo_Type"].ToString() == "4")
            {
                dengjitype = "专利申请";
                lab_name.Text = "专利名称";
                labtype.InnerHtml = "专利类别";
            }
            else if (ds.Tables[0].Rows[0]["ES_Reginfo_Type"].ToString() == "5")
            {
                dengjitype = "软件产品检测";
                lab_name.Text = "软件名称";
                labtype.InnerHtml = "软件类别";
            }
            else if (ds.Tables[0].Rows[0]["ES_Reginfo_Type"].ToString() == "6")
            {
                dengjitype = "软件产品认证";
                lab_name.Text = "软件名称";
                labtype.InnerHtml = "软件类别";
            }
            else if (ds.Tables[0].Rows[0]["ES_Reginfo_Type"].ToString() == "7")
            {
                dengjitype = "软件企业认证";
                lab_name.Text = "软件名称";
                labtype.InnerHtml = "软件类别";
            }
            oa_manage.Model.ES_RegCont rcmol = new oa_manage.Model.ES_RegCont();
            oa_manage.BLL.ES_RegCont rcbll = new oa_manage.BLL.ES_RegCont();
            // ES_Reginfo_RegType holds an ES_RegCont id; its name is read from row 0, so a
            // matching row is expected.
            DataSet reginfo = rcbll.GetList("ES_RegCont_ID=" + Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_RegType"]) + "");
            dengjileibie = reginfo.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();
            // ES_Reginfo_WorkingDate holds an ES_SpeedReg id, not a date; its SpeedReg_Name is
            // what the page prints.
            spmol = spbll.GetModel(Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_WorkingDate"]));
            // SpeedReg_Name is read without a null check, so the speed option must exist.
            gongzuori = spmol.SpeedReg_Name.ToString();
            // The reviewer, reviser and submitter ids each become a display name only when the id
            // is present and the user is found. A missing reviewer id hides both the reviewer and
            // review-date spans, a missing reviser id hides xiugairen, and a missing submitter id
            // hides nothing.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviewID"].ToString() != "")
            {
                int shenheID = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ReviewID"].ToString());//审核人用户id
                oa_manage.Model.ES_ManageUser shenbo = new oa_manage.Model.ES_ManageUser();
                shenbo = userbll.GetModel(shenheID);
                if(shenbo != null)
                   shenheusername = shenbo.ManageUser_ChinaName.ToString();
            }
            else
            {
                spuser.Visible = false;
                spdate.Visible = false;
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"].ToString() != "")
            {
                int xiugaiID = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"].ToString());//修改人用户id
                oa_manage.Model.ES_ManageUser xgbo = new oa_manage.Model.ES_ManageUser();
                xgbo = userbll.GetModel(xiugaiID);
                if(xgbo != null)
                    xiugainame = xgbo.ManageUser_ChinaName.ToString();
            }
            else
            {
                xiugairen.Visible = false;
                xiugairen.Visible = false;
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_FillUserID"].ToString() != "")
            {
                int tijiaoID = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_FillUserID"].ToString());//提交人用户id
                oa_manage.Model.ES_ManageUser tjbo = new oa_manage.Model.ES_ManageUser();
                tjbo = userbll.GetModel(tijiaoID);
                if(tjbo != null)
                    tijiaoyuan = tjbo.ManageUser_ChinaName.ToString();
            }
            //读取缴款信息
            oa_manage.BLL.ES_FeeInvoice feebll = new oa_manage.BLL.ES_FeeInvoice();
            // Payment records are matched by the record's serial number; each one appends five
            // table rows to feestr, with every value HTML-encoded.
            DataSet dsfee = feebll.GetListBySernum(sername);
            if (dsfee.Tables[0].Rows.Count > 0)
            {
                for (int j = 0; j < dsfee.Tables[0].Rows.Count; j++)
                {
                    jiaokuanma = dsfee.Tables[0].Rows[j]["FeeInvoice_Payment"].ToString();
                    jiaokuanprice = dsfee.Tables[0].Rows[j]["FeeInvoice_PaymentMount"].ToString();
                    // Each fee row's fill date is reduced to yyyy-MM-dd text before encoding.
                    jiaokuandate = Convert.ToDateTime(dsfee.Tables[0].Rows[j]["FeeInvoice_FillDate"]).ToString("yyyy-MM-dd");
                    jiaokuanren = dsfee.Tables[0].Rows[j]["ManageUser_ChinaName"].ToString();
                    jiaokuantaitou = dsfee.Tables[0].Rows[j]["FeeInvoice_GovBill"].ToString();
                    jiaokuanbeizhu = dsfee.Tables[0].Rows[j]["FeeInvoice_Remarks"].ToString();

                    // Bank codes 1 to 4 map to a bank name. jiaokuanbank is not cleared between
                    // rows, so an unknown code shows the previous row's bank, or nothing on the
                    // first row.
                    int bankint = Convert.ToInt32(dsfee.Tables[0].Rows[j]["FeeInvoice_BankType"]);
                    if (bankint == 1)
                    {
                        jiaokuanbank = "中国农业银行";
                    }
                    if (bankint == 2)
                    {
                        jiaokuanbank = "中国工商银行";
                    }
                    if (bankint == 3)
                    {
                        jiaokuanbank = "中信银行";
                    }
                    if (bankint == 4)
                    {
                        jiaokuanbank = "中国版权保护中心";
                    }
                    feestr += "<tr><td class='style1'>缴款状态：<span class='STYLE1'>" + HttpUtility.HtmlEncode(jiaokuanma) + "</span></td><td width='82%'>缴款银行：" + HttpUtility.HtmlEncode(jiaokuanbank) + "</td></tr>";
                    feestr += "<tr><td class='style1'>电子缴款码：" + HttpUtility.HtmlEncode(jiaokuanma) + "</td><td>缴款日期：" + HttpUtility.HtmlEncode(jiaokuandate) + "</td></tr>";
                    feestr += "<tr><td class='style1'>缴款金额：" + HttpUtility.HtmlEncode(jiaokuanprice) + "</td><td>缴款人：" + HttpUtility.HtmlEncode(jiaokuanren) + "</td></tr>";
                    feestr += "<tr><td colspan='2' class='style1'>缴费发票抬头：" + HttpUtility.HtmlEncode(jiaokuantaitou) + "</td></tr>";
                    feestr += "<tr><td colspan='2' class='style1'>审核信息备注：" + HttpUtility.HtmlEncode(jiaokuanbeizhu) + "</td></tr>";

                }
            }
            //取附件类别名称
            int filetype = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_FileType"]);
            oa_manage.BLL.ES_FileType typebll = new oa_manage.BLL.ES_FileType();
            // Turns the record's file type id into its name from row 0 of ES_FileType.
            DataSet fileds = typebll.GetList(" ES_FileTypeID=" + filetype + "");
            filename = fileds.Tables[0].Rows[0]["ES_FileType_Name"].ToString();
            //读取补正信息
            oa_manage.Model.ES_Correction cormol = new oa_manage.Model.ES_Correction();
            oa_manage.BLL.ES_Correction corbll = new oa_manage.BLL.ES_Correction();
            // Corrections are also matched by serial number, with single quotes doubled; each one
            // adds a row with its submit date and the name of the manager who added it, looked up
            // per row.
            DataSet ds1 = corbll.GetList(" ES_Correction_SerNum='" + sername.Replace("'", "''") + "'");
            if (ds1.Tables[0].Rows.Count > 0)
            {
                for (int k = 0; k < ds1.Tables[0].Rows.Count; k++)
                {
                    int anduserid = Convert.ToInt32(ds1.Tables[0].Rows[k]["ES_Correction_AddUserID"]);
                    DataSet andds = userbll.GetList(" ManageUser_ID=" + anduserid + "");

                    string addtime = Convert.ToDateTime(ds1.Tables[0].Rows[k]["ES_Correction_SubDate"]).ToString("yyyy-MM-dd");
                    // The date is produced by ToString with a fixed format, so only the user name
                    // goes through HtmlEncode.
                    getcorrect += "<tr><td class='style1'  width='70%'>补正提交日期：<span class='STYLE1'>" + addtime + "</span></td><td width='30%'>提交人：" + HttpUtility.HtmlEncode(andds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString()) + "</td></tr>";
                }
            }
            //读取证书发放信息
            int flg = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_TestifyFlag"]);
            if (flg == 7)
            {
                if (ds.Tables[0].Rows[0]["ES_Reginfo_GetCerDate"].ToString() != "")
                {
                    string getcerd = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
                    getcerdate += "<p><span class='STYLE1'>领证日期：" + getcerd + "</span> ";
                }
            }
            // Only the first matching ES_Withdraw row is used; with none, getcerdate stays empty.
            if (flg == 2)//撤回读取时间
            {
                oa_manage.BLL.ES_Withdraw withbll = new oa_manage.BLL.ES_Withdraw();
                oa_manage.Model.ES_Withdraw withmol = new oa_manage.Model.ES_Withdraw();
                DataSet dw = withbll.GetList(" ES_Withdraw_SerNum='" + sername.Replace("'", "''") + "'");
                if (dw.Tables[0].Rows.Count > 0)
                {
                    string withd = Convert.ToDateTime(dw.Tables[0].Rows[0]["ES_Withdraw_Datetime"]).ToString("yyyy-MM-dd");
                    getcerdate += "<p><span class='STYLE1'>撤回日期：" + withd + "</span> ";
                }
            }

        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Closes the popup window by script; nothing is saved.
        Response.Write("<script>window.opener=null;window.close();</script>");
    }
}
