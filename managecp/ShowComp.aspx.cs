/*
 * Shows the registration details of one company, read-only. On first load the page checks the
 * session and the page permission. Bind then reads the company row for the query-string id into
 * public string fields, picks a price-type label from Company_Type, and looks up the verifier's
 * display name. When no verifier ID is stored, the verifier and verify-date blocks are hidden.
 * Button1 closes the window through script.
 */
using System;
using oa_manage.BLL;
using System.Data;
using oa_manage.DBUtility;

public partial class managecp_ShowComp : System.Web.UI.Page
{
    //当前用户权限类
    private UserModelRole umr = new UserModelRole();

    ES_Company combll = new ES_Company();
    oa_manage.Model.ES_Company company = new oa_manage.Model.ES_Company();
    ES_ManageUser userbll = new ES_ManageUser();
    public string compname = "";
    public string pricetype = "";
    public string adddate = "";
    public string conpnum = "";
    public string kuainame = "";
    public string kuaitel = "";
    public string kuaipho = "";
    public string kuaiaddress = "";
    public string picsrc = "";
    public string shenheren = "";
    public string shenhedate = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!IsPostBack)
        {
            //是否登录有效
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }

            //权限判断
            int result = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());

            //没有权限退出
            if (result == 0)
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
        DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
        int userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        
        // A missing id key throws a NullReferenceException and a non-numeric one a
        // FormatException; an id with no row throws at Rows[0].
        int id = int.Parse(Request.QueryString["id"].ToString());
        DataSet ds = combll.GetCompInfoById(id);
        compname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
        // The date is formatted with Chinese year, month and day characters after each part.
        adddate = Convert.ToDateTime(ds.Tables[0].Rows[0]["Company_AddTime"].ToString()).ToString("yyyy年MM月dd日");
        conpnum = ds.Tables[0].Rows[0]["Company_RegNum"].ToString();
        // Only the text "1" gives the first label; any other value, including an empty one, gives
        // the second.
        if (ds.Tables[0].Rows[0]["Company_Type"].ToString() == "1")
        {
            pricetype = "老合作价格";
        }
        else
        {
            pricetype = "新合作价格";
        }
        kuainame = ds.Tables[0].Rows[0]["Company_Delivery_Name"].ToString();
        kuaitel = ds.Tables[0].Rows[0]["Company_Delivery_Tel"].ToString();
        kuaipho = ds.Tables[0].Rows[0]["Company_Delivery_Phone"].ToString();
        kuaiaddress = ds.Tables[0].Rows[0]["Company_Delivery_Address"].ToString();
        // The image link is the ManageFile app setting followed by the stored scan path.
        picsrc = System.Configuration.ConfigurationManager.AppSettings["ManageFile"] + ds.Tables[0].Rows[0]["Company_Scanning"].ToString();
        // A null column reads as an empty string, so the date is skipped and shenhedate stays
        // empty.
        if (ds.Tables[0].Rows[0]["Company_verifyDate"].ToString() != "")
        {
            shenhedate = Convert.ToDateTime(ds.Tables[0].Rows[0]["Company_verifyDate"].ToString()).ToString("yyyy年MM月dd日");
        }
        // Only an empty verifier ID hides both blocks; a stored verify date is then hidden too.
        if (ds.Tables[0].Rows[0]["Company_verifyNameID"].ToString()!="")
        {
            int sonuserid = Convert.ToInt32(ds.Tables[0].Rows[0]["Company_verifyNameID"].ToString());
            oa_manage.Model.ES_ManageUser model = new oa_manage.Model.ES_ManageUser();
            model = userbll.GetModel(sonuserid);
            shenheren = model.ManageUser_ChinaName.ToString();
        }
        else
        {
            spuser.Visible = false;
            spdate.Visible = false;
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Clearing window.opener before window.close() stops some browsers from asking before
        // closing.
        Response.Write("<script>window.opener=null;window.close();</script>");
    }
}
