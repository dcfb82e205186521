/*
 * Lets a logged-in manager create or edit an invoice record tied to a registration serial number.
 * On first load it fills the issuer dropdown, then prefills the form either from an existing
 * receipt row (query string id) or from the current user's registration record for a serial (query
 * string regsernum). On submit it requires a payment record for the serial and rejects it if that
 * payment's make code is 0. It then updates the receipt when an id is given, but only if the
 * current user owns it. Without an id it inserts a new receipt after a duplicate-serial check, and
 * each outcome redirects to the message page or shows an alert.
 */
using System;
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
using oa_manage.Model;

public partial class managecp_AddReceiptInfo : System.Web.UI.Page
{
    /// <summary>
    /// Shared business-layer objects; mod is filled field by field in Button1_Click before being
    /// passed to Add or UpdateByID.
    /// </summary>
    oa_manage.BLL.ES_Receipt_Reginfo bll = new oa_manage.BLL.ES_Receipt_Reginfo();
    oa_manage.Model.ES_Receipt_Reginfo mod = new oa_manage.Model.ES_Receipt_Reginfo();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Built up by DdlMenu_bind on first load and starts empty on each request, because the page
    /// object is recreated per request.
    /// </summary>
    private string compinfolist = string.Empty;
    /// <summary>
    /// Public so the markup can read it; set to the registering company's name only on the
    /// regsernum path, otherwise it stays empty.
    /// </summary>
    public string regcompname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Client-side validation runs first; if checktxt returns false the postback and
        // Button1_Click are skipped.
        Button1.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            // Sends the parent frame to the login page; return stops the binding, but the rest of
            // the page still renders.
            if (Session["username"] == null)
            {
               Response.Write("<script>parent.location.href='../login.aspx';</script>");
               return;
            }
            // The dropdown must be filled before the prefill branches, because the regsernum
            // branch selects an item by value.
            DdlMenu_bind();
            if (Request.QueryString["id"] != null)
            {
                // Convert.ToInt32 throws on a non-numeric id; an id of 0 skips BindInfo and leaves
                // the form blank.
                int id = Convert.ToInt32(Request.QueryString["id"].ToString());
                if (id != 0)
                {
                    BindInfo(id);
                }
            }
            // If both id and regsernum are present, this branch runs second, so its values
            // overwrite those set by BindInfo.
            if (Request.QueryString["regsernum"] != null)
            {
                string sernumregs = Request.QueryString["regsernum"].ToString();
                if (sernumregs != "")
                {
                    // The current user's ManageUser_ID scopes the registration lookup; an empty
                    // result in either DataSet throws on Rows[0].
                    DataSet dsuser = userbll.GetUserInfoByUserName(Session["username"].ToString());
                    oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
                    DataSet ds = regbll.GetSoftInfoBySernum(int.Parse(dsuser.Tables[0].Rows[0]["ManageUser_ID"].ToString()), sernumregs);
                    txt_sernum.Text = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
                    regnum.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_CertificateNo"].ToString();
                    zzqname.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
                    sofrname.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
                    regtype.InnerText = ds.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();
                    regdate.InnerText = ds.Tables[0].Rows[0]["SpeedReg_Name"].ToString();
                    // Convert.ToInt32 rounds a decimal to the nearest even integer, so 1200.5
                    // shows as 1200 and 1201.5 as 1202; the same value seeds txt_money.
                    allmoney.InnerText = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_TotalPrice"]).ToString();
                    guanfei.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"].ToString();
                    guanfeikai.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
                    dakuanxin.InnerText = ds.Tables[0].Rows[0]["ES_Payinfo_Remark"].ToString();
                    verson.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
                    sernum.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
                    txt_money.Text = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_TotalPrice"]).ToString();
                    regcompname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
                    // Make codes 1, 2 and 3 each set a fixed issuer label; any other code leaves
                    // fapiao unchanged.
                    if (ds.Tables[0].Rows[0]["ES_Reginfo_Make"].ToString() == "1")
                    {
                        fapiao.InnerText = "华信版权代理有限责公司";
                    }
                    if (ds.Tables[0].Rows[0]["ES_Reginfo_Make"].ToString() == "2")
                    {
                        fapiao.InnerText = "示范数据科技有限公司";
                    }
                    if (ds.Tables[0].Rows[0]["ES_Reginfo_Make"].ToString() == "3")
                    {
                        fapiao.InnerText = "星河知识产权代理有限责公司";
                    }
                    // Code 0 leaves the dropdown on its first item; any other code must match an
                    // item value, or FindByValue returns null and setting Selected throws.
                    if (ds.Tables[0].Rows[0]["ES_Reginfo_Make"].ToString() != "0")
                    {
                        typenum.Items.FindByValue(ds.Tables[0].Rows[0]["ES_Reginfo_Make"].ToString()).Selected = true;
                    }
                    if (ds.Tables[0].Rows[0]["Company_Name"].ToString() == "示范数据科技有限公司")
                    {
                        txt_taitou.Text = zzqname.InnerText;
                    }
                    else if (ds.Tables[0].Rows[0]["Company_Name"].ToString() == "星河知识产权代理有限责任公司")
                    {
                        txt_taitou.Text = zzqname.InnerText;
                    }
                    else
                    {
                        txt_taitou.Text = ds.Tables[0].Rows[0]["Company_Name"].ToString();
                    }

                }
            }
        
        }
    }
    /// <summary>
    /// Checks run in this order: session, payment record exists, payment make code is not 0, then
    /// ownership (edit) or the duplicate serial (add); each failed check returns before any write.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        DataSet dsuser = userbll.GetUserInfoByUserName(Session["username"].ToString());
        mod.ES_ReceiptUserID=int.Parse(dsuser.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        mod.ES_Receipt_Reginfo_CopName=txt_taitou.Text.Trim();
        // Convert.ToDecimal throws FormatException on empty or non-numeric text.
        mod.ES_Receipt_Reginfo_Money=Convert.ToDecimal(txt_money.Text.Trim());
        mod.ES_Receipt_Reginfo_Sernum = txt_sernum.Text.Trim();
        // Set to 0 on every save, updates included.
        mod.ES_Receipt_Reginfo_Type=0;
        mod.ES_ReceiptInputDate=System.DateTime.Now;
        // Saves the selected item's value, which DdlMenu_bind set to Company_ID.
        mod.ES_ReceiptType=Convert.ToInt32(typenum.Items[typenum.SelectedIndex].Value);
        mod.ES_Receipt_Reginfo_Count = txt_box.Text;
        oa_manage.BLL.ES_Company_Payinfo checkinfo = new oa_manage.BLL.ES_Company_Payinfo();
        // Single quotes are doubled before the serial is embedded in the where clause, so O'Neil
        // becomes O''Neil.
        DataSet dscheck = checkinfo.GetList(1,"ES_Payinfo_RunningNumber='" + txt_sernum.Text.Trim().Replace("'", "''") + "'","ES_Payinfo_ID");
        if (dscheck.Tables[0].Rows.Count > 0)
        { 
            // The make code on the payment record, not the dropdown choice, decides whether an
            // invoice may be saved.
            int makecheck=Convert.ToInt32(dscheck.Tables[0].Rows[0]["ES_Reginfo_Make"]);
            if (makecheck == 0)
            {
                Response.Write("<script>alert('打款信息录入为不开发票，如需开票请先修改打款信息！！');</script>");
                return;
            }
            if (Request.QueryString["id"] != null)
            {
                int id = Convert.ToInt32(Request.QueryString["id"].ToString());
                DataSet owner = bll.GetReciptRegInfoByID(id);
                // Edit is refused if the receipt is missing or its ES_ReceiptUserID differs from
                // the current user's ID, compared as strings.
                if (owner.Tables[0].Rows.Count == 0 || owner.Tables[0].Rows[0]["ES_ReceiptUserID"].ToString() != mod.ES_ReceiptUserID.ToString())
                {
                    // With endResponse false the redirect does not stop execution, so the explicit
                    // return is what prevents the update.
                    Response.Redirect("../Message.aspx?message=修改发票信息失败!&z=no&oldurl=rec", false);
                    return;
                }
                mod.ES_Receipt_Reginfo_id = id;
                bool flag = bll.UpdateByID(mod);
                if (flag)
                {
                    Response.Redirect("../Message.aspx?message=成功修改发票信息!&z=yes&oldurl=rec", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=修改发票信息失败!&z=no&oldurl=rec", false);
                }
            }
            else
            {
                // The duplicate check applies only to adds: any existing receipt with this serial
                // blocks the insert.
                int recc = bll.GetRecordCount(" ES_Receipt_Reginfo_Sernum='" + txt_sernum.Text.Trim().Replace("'", "''") + "'");
                if (recc > 0)
                {
                    Response.Write("<script>alert('此软件已经记录，不能重复添加！！');</script>");
                    return;
                }
                // A positive return counts as success; zero or less goes to the failure message.
                int flag = bll.Add(mod);
                if (flag > 0)
                {
                    // Adds oldurl=reglist to the redirect only when the page was opened with
                    // regsernum.
                    if (Request.QueryString["regsernum"] != null)
                    {
                        Response.Redirect("../Message.aspx?message=成功添加发票信息!&z=yes&oldurl=reglist", false);
                    }
                    else
                    {
                        Response.Redirect("../Message.aspx?message=成功添加发票信息!&z=yes", false);
                    }
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=添加发票信息失败!&z=no", false);
                }
            }
        }
        else
        {
            Response.Write("<script>alert('请先录入此流水号的打款信息，如果先开发票后付款，打款备注和开票备注信息里面填写清楚，打款金额填写总金额和日期填写当日！！');</script>");
            return;
        }

    }

    /// <summary>
    /// Fills the form and read-only labels from the receipt row; if no row is found, everything
    /// stays blank. Unlike the regsernum path, the total price is shown as stored, without integer
    /// conversion, and the issuer label comes from Company_Name rather than from the make code.
    /// </summary>
    public void BindInfo(int id)
    {
        DataSet ds = bll.GetReciptRegInfoByID(id);
        if (ds.Tables[0].Rows.Count > 0)
        {
            txt_taitou.Text = ds.Tables[0].Rows[0]["ES_Receipt_Reginfo_CopName"].ToString();
            txt_sernum.Text = ds.Tables[0].Rows[0]["ES_Receipt_Reginfo_Sernum"].ToString();
            txt_money.Text = ds.Tables[0].Rows[0]["ES_Receipt_Reginfo_Money"].ToString();
            txt_box.Text = ds.Tables[0].Rows[0]["ES_Receipt_Reginfo_Count"].ToString();
            // The stored issuer ID goes into the hidden field txt_gettypenum; no dropdown item is
            // selected here.
            txt_gettypenum.Value = ds.Tables[0].Rows[0]["ES_ReceiptType"].ToString();

            sernum.InnerText = ds.Tables[0].Rows[0]["ES_Receipt_Reginfo_Sernum"].ToString();
            regnum.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_CertificateNo"].ToString();
            zzqname.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            sofrname.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            verson.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            regtype.InnerText = ds.Tables[0].Rows[0]["ES_RegCont_Name"].ToString();
            regdate.InnerText = ds.Tables[0].Rows[0]["SpeedReg_Name"].ToString();

            allmoney.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_TotalPrice"].ToString();
            guanfei.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_GovPrice"].ToString();
            guanfeikai.InnerText = ds.Tables[0].Rows[0]["ES_Reginfo_GovBill"].ToString();
            dakuanxin.InnerText = ds.Tables[0].Rows[0]["ES_Payinfo_Remark"].ToString();

            int fapiaotype = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_Make"]);
            fapiao.InnerText = ds.Tables[0].Rows[0]["Company_Name"].ToString();


        }
    }
    /// <summary>
    /// Rebuilds typenum from companies with Company_Delflag=1, each shown by name with Company_ID
    /// as its value.
    /// </summary>
    public void DdlMenu_bind()
    {
        oa_manage.BLL.ES_System_Company ddlbll = new oa_manage.BLL.ES_System_Company();
        oa_manage.Model.ES_System_Company ddlmodel = new oa_manage.Model.ES_System_Company();

        DataSet ds = ddlbll.GetList(" Company_Delflag=1 ");
        typenum.Items.Clear();
        string cname = string.Empty;
        string cid = string.Empty;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            cid = dr["Company_ID"].ToString().Trim();
            cname = dr["Company_Name"].ToString().Trim();
            typenum.Items.Add(new ListItem(cname, cid));
            // Appends each name followed by a comma; rows A and B give "A,B," with a trailing
            // comma.
            compinfolist = compinfolist + dr["Company_Name"].ToString().Trim() + ",";
            txt_complist.Text = compinfolist.ToString();
        }
    }
    
}
