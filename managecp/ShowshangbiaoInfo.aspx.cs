/*
 * Shows one registration record, with its trademark image and received trademark files, as a
 * read-only detail page. On first load Page_Load checks the session and page permission, then Bind
 * reads the record by the query-string id. Bind sets control text and visibility and fills the
 * public string fields with display values. It resolves lookup ids through the registration
 * category, speed option and manager user tables. It then builds HTML rows for every fee invoice
 * with the record's serial number and img tags for its received trademark files. Button1 only
 * closes the window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
using oa_manage.DBUtility;
using oa_manage.Model;
using oa_manage.BLL;
using System.Data;

public partial class managecp_ShowshangbiaoInfo : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo regmol = new oa_manage.Model.ES_Company_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    oa_manage.BLL.ES_SpeedReg spbll = new oa_manage.BLL.ES_SpeedReg();
    oa_manage.Model.ES_SpeedReg spmol = new oa_manage.Model.ES_SpeedReg();
    /// <summary>
    /// Used as the URL prefix for the main trademark image.
    /// </summary>
    public string ManageFile = ConfigurationManager.AppSettings["Acceptance"];
    /// <summary>
    /// Used as the URL prefix for each received trademark file image.
    /// </summary>
    public string ShangBiaoManageFile = ConfigurationManager.AppSettings["ShangBiaoAcceptance"];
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
    public string jiaokuanma = "";
    public string jiaokuanprice = "";
    public string jiaokuandate = "";
    public string jiaokuanren = "";
    public string jiaokuanbank = "";
    public string jiaokuantaitou = "";
    public string jiaokuanbeizhu = "";
    /// <summary>
    /// Collects the HTML table rows of all fee invoices, five rows per invoice.
    /// </summary>
    public string feestr = "";
    public string shangbiaohao = "";
    public string shangbiaoleibie = "";
    /// <summary>
    /// Collects one img tag per received trademark file.
    /// </summary>
    public string shagnbiaofile = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int permissions = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (permissions == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            Bind();
        }
    }

    /// <summary>
    /// Every value is read from the first row of the first table returned for the id.
    /// </summary>
    public void Bind()
    {
        // The id must be present and numeric; otherwise this line throws.
        int reginfoid = int.Parse(Request.QueryString["id"].ToString());
        DataSet ds = bll.GetCompInfoById(reginfoid);
        if (ds.Tables.Count>0)
        {
           
            img_Tm.ImageUrl=ManageFile + ds.Tables[0].Rows[0]["ES_Reginfo_ShangBiaoFile"].ToString();
            shangbiaoleibie = ds.Tables[0].Rows[0]["ES_Reginfo_ShangBiaoCount"].ToString();
            shangbiaohao = ds.Tables[0].Rows[0]["ES_Reginfo_CertificateNo"].ToString();
            compname=ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname=ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername=ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            sername=ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            // The price goes through double, so its text drops trailing zeros, e.g. 300.50 becomes
            // 300.5.
            guanfei=Convert.ToDouble(ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"]).ToString();
            kaipiao =ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
            // A database null turns into an empty string here, so null dates leave the field empty
            // instead of failing in Convert.ToDateTime.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"].ToString()!="")
            {
                tijiaodata =Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            }
            if (ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"].ToString()!="")
            {
                chuzhengdata =Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
            }
            //通过ES_Reginfo_ReviewDate来判断是否已经被审核
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviewDate"].ToString()!="")
            {
                shenhedate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_ReviewDate"]).ToString("yyyy-MM-dd");
            }
            else
            {
                spdate.Visible =false;
            }
            //判断是否存在审核信息
            if (ds.Tables[0].Rows[0]["ES_Reginfo_Remark"].ToString()!="")
            {
                shenhecount = ds.Tables[0].Rows[0]["ES_Reginfo_Remark"].ToString();
            }
            else
            {
                countflg.Visible=false;
            }
            //判断是否审核
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_Review"])==1)
            {
                shenhe ="【已审核】";
            }
            else
            {
                shenhe = "【未审核】";
            }
            //判断是否缴费
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_OffsetFlag"])==1)
            {
                jiaokuantype ="【已缴费】";
            }
            else
            {
                jiaokuantype ="【未缴费】";
            }

            //判断申请类型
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
               dengjitype="软件产品检测";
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
            //查看登记类别
            oa_manage.Model.ES_RegCont mol = new oa_manage.Model.ES_RegCont();
            oa_manage.BLL.ES_RegCont contbll = new oa_manage.BLL.ES_RegCont();

            // The ES_Reginfo_RegType value is the ES_RegCont_ID of the category; the name comes
            // from the first matching row.
            DataSet dscont1 = contbll.GetList("ES_RegCont_ID=" + Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_RegType"]) + "");
            
            dengjileibie=dscont1.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();

            // The ES_Reginfo_WorkingDate column holds the id of a speed option, whose name is
            // shown as the working-day text.
            spmol = spbll.GetModel(Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_WorkingDate"]));
            gongzuori = spmol.SpeedReg_Name.ToString();
            

            
            // With no reviewer id, both the reviewer row and the review-date row are hidden; a
            // reviewer id with no matching user leaves the name empty.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviewID"].ToString()!="")
            {
                int reviewid =Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ReviewID"].ToString());
                oa_manage.Model.ES_ManageUser usl = new oa_manage.Model.ES_ManageUser();
                usl=userbll.GetModel(reviewid);
                if (usl!=null)
	            {
                    shenheusername = usl.ManageUser_ChinaName.ToString();
		 
	            }
            }else
            {
                spuser.Visible=false;
                spdate.Visible = false;
            }
            

            // The reviser's Chinese name is shown only when the id resolves to a user.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"].ToString()!="")
            {
                int modifyid = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"].ToString());



                oa_manage.Model.ES_ManageUser usl1 = new oa_manage.Model.ES_ManageUser();
                usl1 = userbll.GetModel(modifyid);
                if (usl1 != null)
                {
                    xiugainame = usl1.ManageUser_ChinaName.ToString();
                }
            }
            else
            {
                xiugairen.Visible = false;
                xiugairen.Visible = false;
            }

            // The filler has no row to hide; with no id the name just stays empty.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_FillUserID"].ToString()!="")
            {

                int fillid = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_FillUserID"].ToString());
                oa_manage.Model.ES_ManageUser usl2 = new oa_manage.Model.ES_ManageUser();
                usl2 = userbll.GetModel(fillid);
                if (usl2 != null)
                {
                    tijiaoyuan = usl2.ManageUser_ChinaName.ToString();
                }
            }
            //查询缴款信息
            oa_manage.BLL.ES_FeeInvoice jiaokuanbll = new oa_manage.BLL.ES_FeeInvoice();
            // Invoices are matched by the serial number read above.
            DataSet jiaokuands=jiaokuanbll.GetListBySernum(sername);
            if (jiaokuands.Tables[0].Rows.Count>0)
            {
                // The single-value fields are overwritten on each pass, so after the loop they
                // hold the last invoice, while feestr keeps every invoice.
                for (int i = 0; i < jiaokuands.Tables[0].Rows.Count; i++)
                {
                    jiaokuanma =jiaokuands.Tables[0].Rows[i]["FeeInvoice_Payment"].ToString();
                    jiaokuanprice =jiaokuands.Tables[0].Rows[i]["FeeInvoice_PaymentMount"].ToString();
                    jiaokuandate =Convert.ToDateTime(jiaokuands.Tables[0].Rows[i]["FeeInvoice_FillDate"]).ToString("yyyy-MM-dd");
                    jiaokuanren =jiaokuands.Tables[0].Rows[i]["ManageUser_ChinaName"].ToString();
                    jiaokuantaitou =jiaokuands.Tables[0].Rows[i]["FeeInvoice_GovBill"].ToString();
                    jiaokuanbeizhu =jiaokuands.Tables[0].Rows[i]["FeeInvoice_Remarks"].ToString();
                    int jiaokuanbanktmp=Convert.ToInt32(jiaokuands.Tables[0].Rows[i]["FeeInvoice_BankType"]);
                     // Bank codes 1 to 4 map to a bank name; jiaokuanbank is not cleared before
                     // this mapping.
                     if(jiaokuanbanktmp==1)
                        {
                            jiaokuanbank="中国农业银行";
                        }
                    if(jiaokuanbanktmp==2)
                    {
                        jiaokuanbank="中国工商银行";
                    }
                    if(jiaokuanbanktmp==3)
                    {
                        jiaokuanbank="中信银行";
                    }
                    if(jiaokuanbanktmp==4)
                    {
                        jiaokuanbank="中国版权保护中心";
                    }
                    // Each value is HTML-encoded before being joined into the markup.
                    feestr +="<tr><td class='style1'>缴款状态："+"<span class='STYLE1'>"+HttpUtility.HtmlEncode(jiaokuanma)+"</span></td><td width='82%'>缴款银行："+HttpUtility.HtmlEncode(jiaokuanbank)+"</td></tr>";
                    feestr +="<tr><td class='style1'>电子缴款码："+HttpUtility.HtmlEncode(jiaokuanma)+"</td><td>缴款日期："+HttpUtility.HtmlEncode(jiaokuandate)+"</td></tr>";
                    feestr +="<tr><td class='style1'>缴款金额："+HttpUtility.HtmlEncode(jiaokuanprice)+"</td><td>缴款人："+HttpUtility.HtmlEncode(jiaokuanren)+"</td></tr>";
                    feestr +="<tr><td colspan='2' class='style1'>缴费发票抬头："+HttpUtility.HtmlEncode(jiaokuantaitou)+"</td></tr>";
                    feestr +="<tr><td colspan='2' class='style1'>审核信息备注："+HttpUtility.HtmlEncode(jiaokuanbeizhu)+"</td></tr>";
                }
            }
            //处理商标附加信息


            oa_manage.BLL.ES_ShangBiao_ReciveFile reivebll=new oa_manage.BLL.ES_ShangBiao_ReciveFile();
            oa_manage.Model.ES_ShangBiao_ReciveFile revemodel=new oa_manage.Model.ES_ShangBiao_ReciveFile();
            // Single quotes in the serial number are doubled so it fits inside the quoted filter,
            // and only files with flag 1 are listed.
            DataSet revefilehs=reivebll.GetList(" ES_ShangBiao_ReciveFile_SerialNum='" + ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString().Replace("'", "''") + "' and ES_ShangBiao_ReciveFile_Flag=1");
            if (revefilehs.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < revefilehs.Tables[0].Rows.Count;i++ )
                {
                    string revefilepath = ShangBiaoManageFile + revefilehs.Tables[0].Rows[i]["ES_ShangBiao_ReciveFile_Imgsrc"].ToString();
                    // Each image is shown at a fixed 500 by 700 size, with its path HTML-encoded
                    // in the src attribute.
                    shagnbiaofile += "<img src=\"" + HttpUtility.HtmlEncode(revefilepath) + "\" width='500' height='700'></br>";
                }
            }

        }
       
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Closes the browser window through client script; nothing is saved.
        Response.Write("<script>window.opener=null;window.close();</script>");
    }
}
