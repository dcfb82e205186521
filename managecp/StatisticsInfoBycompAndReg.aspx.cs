/*
 * Checks the session and the page permission on first load. It then stores the current user's ID
 * in userid and, for a non-zero compid in the query string, the company's name in compname. Both
 * values are exposed as public fields.
 */
using System;
using oa_manage.BLL;
using System.Data;
using oa_manage.DBUtility;

public partial class managecp_StatisticsInfoBycompAndReg : System.Web.UI.Page
{
    //当前用户权限类
    private UserModelRole umr = new UserModelRole();

    //用户管理数据类
    private ES_ManageUser userbll = new ES_ManageUser();
    public string compname = "";
    public int compid;
    public int userid;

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
            DataSet userds = userbll.GetUserInfoByUserName(Session["username"].ToString());
            // Set only on the first request; on a postback a new page instance leaves userid at 0.
            userid = int.Parse(userds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            BindCompInfo();
        }
    }
    public void BindCompInfo()
    {
        ES_Company bll = new ES_Company();        
        oa_manage.Model.ES_Company model = new oa_manage.Model.ES_Company();
        if (Request.QueryString["compid"] != null)
        {
            // A missing compid or a value of 0 leaves compid at 0 and compname empty; non-numeric
            // values throw.
            compid = Convert.ToInt32(Request.QueryString["compid"].ToString());
            if (compid != 0)
            {
                model = bll.GetModel(compid);
                compname = model.Company_Name.ToString();
            }
        }
    }

}
