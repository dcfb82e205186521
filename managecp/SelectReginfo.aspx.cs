/*
 * Looks up one registration record by serial number and fills public string fields and panel
 * labels for display. Page_Load and Button1_Click both check the session and the menu permission.
 * The button repeats the checks because postbacks skip Page_Load's first-load branch, then
 * validates the entered number and calls Bind. Bind reads the matching row, formats dates, maps
 * type and bank codes to captions, and resolves names through the RegCont, SpeedReg and ManageUser
 * lookups. It also builds feestr as HTML table rows from the record's fee invoices, hiding
 * controls where data is missing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using oa_manage.DBUtility;

public partial class managecp_SelectReginfo : System.Web.UI.Page
{

    /// <summary>
    /// These are path prefixes from AppSettings. Certificate scans are joined to CertificateFile,
    /// while acceptance and invoice scans are both joined to AcceptanceFile.
    /// </summary>
    public string CertificateFile = System.Configuration.ConfigurationManager.AppSettings["Certificate"];
    public string AcceptanceFile = System.Configuration.ConfigurationManager.AppSettings["Acceptance"];
    /// <summary>
    /// These strings start empty on each request and stay empty when Bind finds no row or the
    /// source column has no value.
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
    public string jiaokuantype = "";
    public string jiaokuanma = "";
    public string jiaokuanprice = "";
    public string jiaokuandate = "";
    public string jiaokuanren = "";
    public string jiaokuanbank = "";
    public string jiaokuantaitou = "";
    public string jiaokuanbeizhu = "";
    public string feestr = "";
    UserModelRole umr = new UserModelRole();

    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();

    oa_manage.BLL.ES_SpeedReg spbll = new oa_manage.BLL.ES_SpeedReg();
    oa_manage.Model.ES_SpeedReg spmol = new oa_manage.Model.ES_SpeedReg();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //判断是否登陆超时
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            //菜单权限
            int per = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            // A permission value of 0 gets an alert, and the parent window is sent to index.aspx.
            if (per == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // The checks are repeated here because a postback skips the first-load branch of
        // Page_Load. Without them, the button would still work after the session expired or rights
        // were removed.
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
        string sernum = txt_regnum.Text.Trim();
        // Two exact values are refused with the alert that the serial number is incomplete. Longer
        // values that begin with them pass.
        if (sernum == "2014R11L")
        {
            Response.Write("<script>alert('流水号不完整，请重新填写！')</script>");
            return;
        }
        if (sernum == "2014Z11L")
        {
            Response.Write("<script>alert('流水号不完整，请重新填写！')</script>");
            return;
        }
        // An empty entry, after Trim, is refused. Any other value makes the result panel visible
        // before Bind runs, so the panel shows even when no record matches.
        if (sernum == "")
        {
            Response.Write("<script>alert('流水号不能为空！')</script>");
            return;
        }
        else
        {
            panle.Visible = true;
            Bind(sernum);
        }
        
    }

    public void Bind(string sernum)
    {
        // Only the first row is used. When none matches, every field stays empty and no label or
        // control is changed.
        DataSet ds = bll.GetCompInfoBySernum(sernum);
        if (ds.Tables[0].Rows.Count > 0)
        {

            compname = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            sername = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            // The government fee goes through a double conversion, so a stored 300.00 displays as
            // 300.
            guanfei = Convert.ToDouble(ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"]).ToString();
            kaipiao = ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
            // Each date is formatted only when its text is non-empty. A missing review date also
            // hides spdate, and a missing remark hides countflg.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"].ToString() != "")
            {
                tijiaodata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"].ToString() != "")
            {
                chuzhengdata = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
            }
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
            // A review value of 1 reads as reviewed; every other value, including 0, reads as not
            // reviewed.
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_Review"]) == 1)
            {
                shenhe = "【已审核】";
            }
            else
            {
                shenhe = "【未审核】";
            }
            // An empty scan path makes the matching label visible with a not-found message, and
            // the image path stays empty.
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
                zhengshupic =  CertificateFile + ds.Tables[0].Rows[0]["ES_Reginfo_Certificate_Scanning"].ToString();
            }
            // Type codes 1 to 7 choose the registration kind and the captions of the name and
            // category labels. For example, 3 gives trademark registration with trademark name and
            // class captions. Any other code leaves dengjitype empty and both captions unchanged.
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



            
            oa_manage.Model.ES_RegCont regcontmol = new oa_manage.Model.ES_RegCont();
            oa_manage.BLL.ES_RegCont regcontbll=new oa_manage.BLL.ES_RegCont();
            // The category name comes from the ES_RegCont row whose ID equals the record's
            // ES_Reginfo_RegType value.
            DataSet regcontds = regcontbll.GetList("ES_RegCont_ID=" + Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_RegType"]) + "");
            dengjileibie = regcontds.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();


            // ES_Reginfo_WorkingDate holds an ES_SpeedReg ID, and that record's SpeedReg_Name
            // becomes gongzuori.
            spmol = spbll.GetModel(Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_WorkingDate"]));
            gongzuori = spmol.SpeedReg_Name.ToString();


            // The reviewer's name comes from a ManageUser lookup. An empty review ID hides both
            // spuser and spdate; an ID with no matching user leaves the name empty but the
            // controls visible.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviewID"].ToString() != "")
            {
                int userid = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ReviewID"].ToString());
                oa_manage.Model.ES_ManageUser usermol = new oa_manage.Model.ES_ManageUser();
                usermol = userbll.GetModel(userid);
                if (usermol != null)
                {
                    shenheusername = usermol.ManageUser_ChinaName.ToString();
                }
            }
            else {
                spuser.Visible = false;
                spdate.Visible = false;
                
            }

            // The reviser is handled the same way, except that an empty ID hides only xiugairen.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"].ToString() != "")
            {
                int userid = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"].ToString());
                oa_manage.Model.ES_ManageUser usermol = new oa_manage.Model.ES_ManageUser();
                usermol = userbll.GetModel(userid);
                if (usermol != null)
                {
                    xiugainame = usermol.ManageUser_ChinaName.ToString();
                }
            }
            else
            {
                xiugairen.Visible = false;
                xiugairen.Visible = false;
                
            }


            oa_manage.BLL.ES_FeeInvoice feebll = new oa_manage.BLL.ES_FeeInvoice();
            // Fee invoices are looked up by the serial number stored on the record, not by the
            // text typed into the box.
            DataSet feeds = feebll.GetListBySernum(sername);
            if (feeds.Tables[0].Rows.Count > 0)
            {
                // Each invoice overwrites the jiaokuan fields, so after the loop they hold the
                // last invoice's values, while feestr gains five table rows per invoice.
                for (int i = 0; i < feeds.Tables[0].Rows.Count; i++)
                {
                    jiaokuanma = feeds.Tables[0].Rows[i]["FeeInvoice_Payment"].ToString();
                    jiaokuanprice = feeds.Tables[0].Rows[i]["FeeInvoice_PaymentMount"].ToString();
                    jiaokuandate = Convert.ToDateTime(feeds.Tables[0].Rows[i]["FeeInvoice_FillDate"]).ToString("yyyy-MM-dd");
                    jiaokuanren = feeds.Tables[0].Rows[i]["ManageUser_ChinaName"].ToString();
                    jiaokuantaitou = feeds.Tables[0].Rows[i]["FeeInvoice_GovBill"].ToString();
                    jiaokuanbeizhu = feeds.Tables[0].Rows[i]["FeeInvoice_Remarks"].ToString();
                    int bank = Convert.ToInt32(feeds.Tables[0].Rows[i]["FeeInvoice_BankType"]);
                    // Bank codes 1 to 4 map to names. Any other code keeps the name from the
                    // previous invoice, or an empty name for the first one.
                    if (bank == 1)
                    {
                        jiaokuanbank = "中国农业银行";
                    }
                    if (bank == 2)
                    {
                        jiaokuanbank = "中国工商银行";
                    }
                    if (bank == 3)
                    {
                        jiaokuanbank = "中信银行";
                    }
                    if (bank == 4)
                    {
                        jiaokuanbank = "中国版权保护中心";
                    }
                    // Every value is HTML-encoded before being joined into feestr, which is raw
                    // markup. Characters such as < in remarks therefore show as text instead of
                    // forming tags.
                    feestr = feestr + "<tr><td class='style1'>缴款状态：<span class='STYLE1'>" + HttpUtility.HtmlEncode(jiaokuanma) + "</span></td><td width='70%'>缴款银行：" + HttpUtility.HtmlEncode(jiaokuanbank) + "</td></tr>";
                    feestr = feestr + "<tr><td class='style1'>电子缴款码：" + HttpUtility.HtmlEncode(jiaokuanma) + "</td><td>缴款日期：" + HttpUtility.HtmlEncode(jiaokuandate) + "</td></tr>";
                    feestr = feestr + "<tr><td class='style1'>缴款金额：" + HttpUtility.HtmlEncode(jiaokuanprice) + "</td><td>缴款人：" + HttpUtility.HtmlEncode(jiaokuanren) + "</td></tr>";
                    feestr = feestr + "<tr><td colspan='2' class='style1'>缴费发票抬头：" + HttpUtility.HtmlEncode(jiaokuantaitou) + "</td></tr>";
                    feestr = feestr + "<tr><td colspan='2' class='style1'>审核信息备注：" + HttpUtility.HtmlEncode(jiaokuanbeizhu) + "</td></tr>";
                }
            }
        }
    }
}
