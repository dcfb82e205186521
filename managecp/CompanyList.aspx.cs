/*
 * Guards a page for logged-in users whose permission value for the current script is not 0. It
 * then resolves the user's numeric id on the first request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.Model;
using oa_manage.DBUtility;
using System.Web.SessionState;



public partial class managecp_CompanyList : System.Web.UI.Page
{
    /// <summary>
    /// Supplies the permission value for a script name and username.
    /// </summary>
    UserModelRole umr = new UserModelRole();
    

    oa_manage.BLL.ES_Company bll = new oa_manage.BLL.ES_Company();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();

    DataTable dt = new DataTable();
    public int userid;
    public string showtype = "";

  

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            
            // The permission is checked against the name of the current script, so it applies per
            // page.
            int ptype = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (ptype == 0)
            {
                // With no permission the page shows an alert and sends the parent frame to the
                // index page.
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }


            DataSet ds3 = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // userid is set only on the first request and uses the first row returned for the
            // session username.
            userid = int.Parse(ds3.Tables[0].Rows[0]["ManageUser_ID"].ToString());

        }
    }
}
