/*
 * Guards a management page and fills its staff dropdown. On first load, a user without a session
 * is sent to the login page and a user whose permission value for this script is 0 is sent back to
 * the index. Both are moved by written script that changes the parent frame. Otherwise the user's
 * id is looked up and ddl_name is filled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using oa_manage.BLL;

public partial class managecp_ReviewCompInfoList : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();//权限验证
    oa_manage.BLL.ES_Company bll = new oa_manage.BLL.ES_Company();
    ES_ManageUser userbll = new ES_ManageUser();
    System.Data.DataTable dt = new System.Data.DataTable();
    public string showtype="";
    int userid;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                // Returning ends only Page_Load; the page still renders, and the written script
                // does the redirect in the browser.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            int chkrpers = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (chkrpers == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
             DataSet ds = userbll.GetUserInfoByUserName(Session["username"].ToString());
             userid = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            BindUserName();
        }
    }
        
    public void BindUserName()
    { 
        DataSet dsname = userbll.GetUserNamebytypeid(0);//非领导角色的业务人员
        ddl_name.Items.Clear();
        // Placeholder first item with an empty value, so choosing no staff posts an empty string.
        ddl_name.Items.Add(new ListItem("请选择业务人员", ""));
        foreach (DataRow dr in dsname.Tables[0].Rows)
        {
            string uid = dr["ManageUser_ID"].ToString().Trim();
            string uchname = dr["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(uchname, uid));
        }
    }
}
