/*
 * Creates a new user account. On the first request it sends a visitor with no session username to
 * the login page. For a user whose type value is 1, it also requires bit 2 in the page permission
 * value. It then fills leftbox with all roles and fills the submitter drop-down. On submit it
 * repeats those checks and builds a user model from the form, using fixed values for fields the
 * form lacks. It adds the user only if the login name is free, then adds one role mapping per
 * comma-separated ID in hidValue using the new user's ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manageuser_ManageUserInfo : System.Web.UI.Page
{
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    oa_manage.Model.ES_ManageUser userinfo = new oa_manage.Model.ES_ManageUser();
    oa_manage.BLL.ES_Manage_User_Role_Maping urmapbll = new oa_manage.BLL.ES_Manage_User_Role_Maping();
    oa_manage.Model.ES_Manage_User_Role_Maping urmap = new oa_manage.Model.ES_Manage_User_Role_Maping();
    public string loginfo = "";
    public string logtype = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return CheckForm();");
        if (!Page.IsPostBack)
        {

            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../Login.aspx';</script>");
                return;
            }

            //权限判断
            UserModelRole umr = new UserModelRole();
            // Only type value 1 is tested against the page permission; any other type skips the
            // test. Example: per 6 (binary 110) has bit 2 and passes, while per 5 (binary 101) is
            // redirected.
            int t = umr.GetUserTypeValue(Session["username"].ToString().Trim());
            if (t == 1)
            {
                int per = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString().Trim());
                if ((per & 2) != 2)
                {
                    // The return stops the role and name binding below from running for a refused
                    // user.
                    Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);

                    return;
                }
            }

            //加载角色表
            BindRoleID();
            BindUserName();

        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            return;
        }
        UserModelRole umr = new UserModelRole();
        if (umr.GetUserTypeValue(Session["username"].ToString().Trim()) == 1)
        {
            int per = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString().Trim());
            if ((per & 2) != 2)
            {
                Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                return;
            }
        }
        if (U_BirthDay.Text.Trim() != "")
        {
            userinfo.ManageUser_Birthday = Convert.ToDateTime(U_BirthDay.Text.Trim());
        }
        userinfo.ManageUser_ChinaName = U_CName.Text.Trim();
        userinfo.ManageUser_CompanyMail = "";
        userinfo.ManageUser_EeglishName = "";
        userinfo.ManageUser_Email = "";
        // This empty value is overwritten from txt_regnum further down, so the later assignment
        // wins.
        userinfo.ManageUser_Extension = "";
        userinfo.ManageUser_Status = 0;
        userinfo.ManageUser_HomeTel = U_HomeTel.Text.Trim();
        userinfo.ManageUser_IDCard = U_IDCard.Text.Trim();
        userinfo.ManageUser_MobileNo = U_MobileNo.Text.Trim();
        userinfo.ManageUser_Password = U_Password.Text.Trim();
        userinfo.ManageUser_Remark = txt_cnote.Text.Trim();
        userinfo.ManageUser_Sex = Convert.ToInt32(U_Sex.SelectedValue);
        userinfo.ManageUser_GroupID = Convert.ToInt32(U_Type.SelectedValue);
        // Here U_Status supplies ManageUser_Type, while ManageUser_Status was fixed to 0 above.
        userinfo.ManageUser_Type = Convert.ToInt32(U_Status.SelectedValue);
        userinfo.ManageUser_UserName = U_LoginName.Value.Trim();
        userinfo.ManageUser_UserNO = ddl_name.SelectedValue;
        userinfo.ManageUser_Num = 0;
        userinfo.ManageUser_OperationTime = "0";
        // Records the server's local time at creation.
        userinfo.ManageUser_LastDateTime = DateTime.Now;
        userinfo.ManageUser_Extension = txt_regnum.Text.Trim();

        if (U_WorkStartDate.Text != "")
        {
            userinfo.ManageUser_WorkStartDate = Convert.ToDateTime(U_WorkStartDate.Text);
        }


        try
        {
            // The name is checked before Add; when it already exists, nothing is written and the
            // message page says so.
            bool t = userbll.GetUserNameExit(U_LoginName.Value.Trim());
            if (!t)
            {

                // Add returns the new user's ID, which every role mapping below needs, so mappings
                // can only be added after the user row exists.
                int lastid = userbll.Add(userinfo);
                string stemp = hidValue.Value.Trim();
                // Unlike the edit page, an empty hidValue adds no mapping at all.
                if (stemp != "")
                {
                    string[] strArry1;
                    char[] chArry1 = new char[1];
                    chArry1[0] = ',';
                    // Example: "2,5" gives the mappings (2, lastid) and (5, lastid). An empty
                    // piece makes Convert.ToInt32 throw after the user row has already been added.
                    strArry1 = stemp.Split(chArry1);
                    for (int item = 0; item < strArry1.Length; item++)
                    {
                        urmap.ManageRole_ID = Convert.ToInt32(strArry1[item].ToString());
                        urmap.ManageUser_ID = lastid;
                        urmapbll.Add(urmap);
                    }
                }

                // With false, no ThreadAbortException is raised, so the catch below does not
                // report the redirect as an error.
                Response.Redirect("../Message.aspx?message=添加新用户成功！&z=yes", false);
            }
            else
            {
                Response.Redirect("../Message.aspx?message=用户名已经存在，请更换用户名！&z=no", false);
            }

        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();

            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }

    private void BindRoleID()
    {
        try
        {
            oa_manage.BLL.ES_ManageRole urbll = new oa_manage.BLL.ES_ManageRole();
            oa_manage.Model.ES_ManageRole urinfo = new oa_manage.Model.ES_ManageRole();
            // Unlike the edit page, leftbox here lists every role from GetAllList, since a new
            // user has none yet.
            DataSet ds = urbll.GetAllList();
            leftbox.DataSource = ds;
            leftbox.DataTextField = "ManageRole_Name";
            leftbox.DataValueField = "ManageRole_ID";
            leftbox.DataBind();

        }
        catch (Exception ex)
        {
            //日志代码
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();

            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);

        }
    }
    //添加日志
    public void AddLog()
    {
    }
    /// <summary>
    /// Fills ddl_name the same way as on the edit page: an empty-valued prompt, then one item per
    /// row from GetUserNamebytypeid(5), showing ManageUser_ChinaName with ManageUser_ID as the
    /// value.
    /// </summary>
    public void BindUserName()
    {
        oa_manage.Model.ES_ManageUser model = new oa_manage.Model.ES_ManageUser();
        DataSet ds = userbll.GetUserNamebytypeid(5);
        ddl_name.Items.Clear();
        ddl_name.Items.Add(new ListItem("请选择提交人员", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string id = dr["ManageUser_ID"].ToString().Trim();
            string value = dr["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(value, id));
        }
    }
}
