/*
 * Checks access on the page's first request: with no session user name it sends the parent window
 * to the login page, with a zero permission value for this script it alerts and sends it to the
 * index page, and otherwise it looks up the user's numeric ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

 
public partial class managecp_CompSoftInfoList : System.Web.UI.Page
{
    /// <summary>
    /// Set only on the first request, because ASP.NET builds a new page instance for each request.
    /// </summary>
    private int userid;
    protected TextBox txt_statedate;
    protected TextBox txt_getcerdate;
    protected HtmlForm form1;
   
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser(); 
    private UserModelRole umr = new UserModelRole();
    private DataTable dt = new DataTable();


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if ( Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            
            int s = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (s == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }

            DataSet ds1;
            ds1 = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // Reads the first row of the first table; an empty result or a non-numeric ID raises
            // an exception.
            userid = int.Parse(ds1.Tables[0].Rows[0]["ManageUser_ID"].ToString());
       }
        
    }
}
