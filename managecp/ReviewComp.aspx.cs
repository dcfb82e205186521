/*
 * Lets a logged-in manager with page permission review one company record chosen by the
 * query-string id. On first load Page_Load checks the session and permission, then BindInfo copies
 * the stored company into the form controls. On submit, btn_submit_Click checks again and builds a
 * company model from the form. It writes the edited fields through ReviewUpdateInfo only when the
 * count box is filled. It then marks the record reviewed by the current manager through
 * ReviewUpdateByid and redirects to the shared message page.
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
using System.Data.SqlClient;

using oa_manage.DBUtility;
using oa_manage.Model;
using oa_manage.BLL;

public partial class managecp_ReviewComp : System.Web.UI.Page
{
    /// <summary>
    /// Page instances are created per request, so this model holds only the current request's
    /// company data.
    /// </summary>
    oa_manage.BLL.ES_Company combll = new oa_manage.BLL.ES_Company();
    oa_manage.Model.ES_Company comMol = new oa_manage.Model.ES_Company();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    UserModelRole umr = new UserModelRole();
    public string ManageFile = ConfigurationManager.AppSettings["ManageFile"];
    /// <summary>
    /// Static, so it is read once and shared by every instance of the page.
    /// </summary>
    public static string connectionString = ConfigurationManager.AppSettings["SQLConnString"];
    DataSet ds = new DataSet();
    public string id = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // When the client-side checktxt returns false, the submit click is cancelled and no
        // postback is sent.
        btn_submit.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // The permission is looked up by the current script name and user name; 0 means no
            // access.
            int permissions = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (permissions == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            // Binding happens only on the first load, so the values a user edits in the controls
            // are kept across postbacks by view state.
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

    /// <summary>
    /// 审核企业信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        // These checks are repeated here because Page_Load only checks on the first load, not on
        // postback.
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
        // The first row of this result supplies the reviewer's ManageUser_ID further down.
        DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        comMol.Company_Name = txt_cname.Value.Trim();
        comMol.Company_Legal = txt_legal.Text.Trim();
        comMol.Company_Address = txt_address.Text.Trim();
        if (txt_establish.Text.Trim() != "")
        {
            comMol.Company_Establish = Convert.ToDateTime(txt_establish.Text.Trim());
        }
        comMol.Company_Notes = txt_cnote.Text.Trim();
        // An empty capital box is stored as 0 rather than left unset.
        if (txt_capital.Text.Trim() != "")
        {
            comMol.Company_RegCapital = Convert.ToDecimal(txt_capital.Text.Trim());
        }
        else
        {
            comMol.Company_RegCapital = 0;
        }
        if (txt_regnum.Text.Trim() != "")
        {
            comMol.Company_RegNum = txt_regnum.Text.Trim();
        }
        comMol.Company_Scanning = "";
        comMol.Company_AddTime = System.DateTime.Now;
        comMol.Company_Delflag = 1;
        // Starts as unreviewed and is switched to 1 just before the review update below.
        comMol.Company_verifyType = 0;
        comMol.Company_Type = int.Parse(ddl_comptype.SelectedValue);
        if (txt_establish.Text.Trim() != "")
        {
            comMol.Company_Establish = Convert.ToDateTime(txt_establish.Text.Trim());
        }
        else
        {
            // An empty establish date is stored as 1900-01-01.
            comMol.Company_Establish = Convert.ToDateTime("1900-01-01");
        }
        comMol.Company_Delivery_Name = txt_devname.Text.Trim();
        comMol.Company_Delivery_Phone = txt_devphone.Text.Trim();
        comMol.Company_Delivery_Tel = txt_devtel.Text.Trim();
        comMol.Company_Delivery_Address = txt_devaddress.Text.Trim();
        // The id is read from the query string again because the id field is only filled on the
        // first load.
        string oldid = Request.QueryString["id"].ToString();
        if (oldid != "")
        {
            // The edited company fields are written only when the count box has text; otherwise
            // only the review fields below are updated.
            if (txt_count.Text.Trim()!="")
            {
                comMol.Company_ID = int.Parse(oldid);
                combll.ReviewUpdateInfo(comMol);
            }
            comMol.Company_verifyType = 1;
            // The reviewer is the logged-in manager, taken from the first row of the user lookup.
            comMol.Company_verifyNameID = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            comMol.Company_verifyDate = Convert.ToDateTime(System.DateTime.Now.ToString());
            comMol.Company_EditApplyCount = txt_count.Text.Trim();
            bool resflg = combll.ReviewUpdateByid(comMol,int.Parse(oldid));
            if (resflg)
            {
                // Passing false lets the request finish normally instead of ending the response at
                // once.
                Response.Redirect("../Message.aspx?message=成功审核企业信息！&z=yes&oldurl=rewcomp", false);
            }
            else
            {
                Response.Redirect("../Message.aspx?message=审核企业信息失败！&z=no&oldurl=rewcomp", false);
            }
        }
    }
    /// <summary>
    /// 根据ID绑定信息
    /// </summary>
    public void  BindInfo()
    {
     
            comMol = new oa_manage.Model.ES_Company();
            // The id must be numeric; int.Parse throws on anything else.
            comMol = combll.GetModel(int.Parse(Request.QueryString["id"].ToString()));
            this.txt_cname.Value = comMol.Company_Name;
            this.txt_legal.Text = comMol.Company_Legal;
            this.txt_address.Text = comMol.Company_Address;
            this.txt_establish.Text = Convert.ToString(comMol.Company_Establish);
            this.txt_cnote.Text = comMol.Company_Notes;
            this.txt_capital.Text = comMol.Company_RegCapital.ToString();
            if (comMol.Company_RegNum != null)
            {
                this.txt_regnum.Text = comMol.Company_RegNum.ToString();
            }
            // SelectedValue must match an item in the list, or the list control throws.
            this.ddl_comptype.SelectedValue = comMol.Company_Type.ToString();
            txt_devname.Text = comMol.Company_Delivery_Name;
            txt_devtel.Text = comMol.Company_Delivery_Tel;
            txt_devphone.Text = comMol.Company_Delivery_Phone;
            txt_devaddress.Text = comMol.Company_Delivery_Address;
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Returns to the review list without saving.
        Response.Redirect("ReviewCompInfoList.aspx");
    }
}
