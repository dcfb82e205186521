/*
 * Edits the existing user whose ID comes from the userid query string. On the first request it
 * checks the session and page permission. It then fills the submitter drop-down, the two role list
 * boxes and the form fields from the stored user. On submit it repeats both checks and rebuilds
 * the user model from the form. It updates the record, then replaces all of the user's role
 * mappings with the comma-separated role IDs posted in hidValue. Failures while binding or saving
 * go to AddLog and then to the message page with the exception text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manageuser_EditUserInfo : System.Web.UI.Page
{
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Shared user model: BindUserInfo replaces it with the stored record, while Button1_Click
    /// fills this instance field by field before Update.
    /// </summary>
    oa_manage.Model.ES_ManageUser userinfo = new oa_manage.Model.ES_ManageUser();
    oa_manage.BLL.ES_Manage_User_Role_Maping urmapbll = new oa_manage.BLL.ES_Manage_User_Role_Maping();
    /// <summary>
    /// One mapping instance is reused for every Add call while saving roles, with only
    /// ManageRole_ID and ManageUser_ID set each time.
    /// </summary>
    oa_manage.Model.ES_Manage_User_Role_Maping urmap = new oa_manage.Model.ES_Manage_User_Role_Maping();
    /// <summary>
    /// Filled from a caught exception's message, together with logtype, just before AddLog is
    /// called.
    /// </summary>
    public string loginfo = "";
    public string logtype = "";
    private UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The result of the client-side CheckForm decides whether the button posts back at all.
        Button1.Attributes.Add("onclick","return CheckForm();");
        if (!Page.IsPostBack)
        {

            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../Login.aspx';</script>");
                return;
            }
            //权限判断
             int per = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
             if (per == 0)
             {
                 Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                 Response.Write("<script>parent.location.href='../index.aspx';</script>");
                 return;
             }

            // Order matters: ddl_name must be filled here before BindUserInfo selects the stored
            // UserNO in it.
            BindUserName();
            //加载角色表
            BindRoleID();
            //绑定用户信息
            BindUserInfo();
            //绑定用户的角色信息
            BindUserRoleID();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            return;
        }
        // Permission is checked again on postback because the page-load check only runs on the
        // first request.
        if (umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        // Convert.ToInt32 returns 0 when userid is absent from the query string.
        int userid = Convert.ToInt32(Request.QueryString["userid"]);
        // Birthday and work start date are set only when their boxes are not empty; otherwise the
        // field keeps the value of the newly constructed model.
        if (U_BirthDay.Text.Trim() != "")
        {
            userinfo.ManageUser_Birthday = Convert.ToDateTime(U_BirthDay.Text.Trim());
        }
        userinfo.ManageUser_ChinaName = U_CName.Text.Trim();
       
        // Type is not edited on this form, so it is copied from the stored record and Update
        // writes the same value back.
        userinfo.ManageUser_Type = userbll.GetModel(userid).ManageUser_Type;
        userinfo.ManageUser_HomeTel = U_HomeTel.Text.Trim();
        userinfo.ManageUser_IDCard = U_IDCard.Text.Trim();
        userinfo.ManageUser_MobileNo = U_MobileNo.Text.Trim();
        userinfo.ManageUser_Password = U_Password.Text.Trim();
        userinfo.ManageUser_Remark = txt_cnote.Text;
        userinfo.ManageUser_Sex = Convert.ToInt32(U_Sex.SelectedValue);
        userinfo.ManageUser_Status = Convert.ToInt32(U_Status.SelectedValue);
        userinfo.ManageUser_GroupID = Convert.ToInt32(U_Type.SelectedValue);
        userinfo.ManageUser_UserName = U_LoginName.Value.Trim();
        // Stores the selected submitter's ManageUser_ID; the prompt item yields an empty string.
        userinfo.ManageUser_UserNO = ddl_name.SelectedValue;
        userinfo.ManageUser_ID = userid;
        userinfo.ManageUser_Extension = txt_regnum.Text.Trim();

        if (U_WorkStartDate.Text != "")
        {
            userinfo.ManageUser_WorkStartDate = Convert.ToDateTime(U_WorkStartDate.Text);
        }
        try
        {
            userbll.Update(userinfo);
            //修改用户的同时更新角色
            string str = hidValue.Value.Trim();
            // Either branch first deletes every existing mapping for the user. An empty hidValue
            // then stores a single mapping with role ID 0.
            if (str != "")
            {
                //将用户的所有角色都先清空再添加指定的角色
                urmapbll.DeleteByUserID(userid);
                string[] strArry1;
                char[] chArry1 = new char[1];
                chArry1[0] = ',';
                // Example: "3,7" splits into "3" and "7", giving the mappings (3, userid) and (7,
                // userid). An empty piece, such as one after a trailing comma, makes
                // Convert.ToInt32 throw, and the catch reports it after the delete has already
                // run.
                strArry1 = str.Split(chArry1);
                for (int item = 0; item < strArry1.Length; item++)
                {
                    urmap.ManageRole_ID = Convert.ToInt32(strArry1[item].ToString());
                    urmap.ManageUser_ID = userid;
                    urmapbll.Add(urmap);
                }
            }
            else
            {
                //将用户的所有角色都先清空再添加指定的角色
                urmapbll.DeleteByUserID(userid);
                urmap.ManageRole_ID = 0 ;
                urmap.ManageUser_ID = userid;
                urmapbll.Add(urmap);
            }

            // With false, no ThreadAbortException is raised, so the catch below does not treat the
            // redirect as an error.
            Response.Redirect("../Message.aspx?message=修改用户成功！&z=yes", false);

        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();

            // The exception text becomes the message shown on the message page, and z=no marks the
            // result as a failure.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }

    }


    //绑定角色
    private void BindRoleID()
    {
        try
        {
            oa_manage.BLL.ES_ManageRole urbll = new oa_manage.BLL.ES_ManageRole();
            oa_manage.Model.ES_ManageRole urinfo = new oa_manage.Model.ES_ManageRole();
            // Fills leftbox with the roles GetRoleListByUserID returns for this user, showing
            // ManageRole_Name and using ManageRole_ID as the value.
            int userid = Convert.ToInt32(Request.QueryString["userid"]);
            DataSet ds = urbll.GetRoleListByUserID(userid);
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


    //绑定已有角色的用户信息
    private void BindUserRoleID()
    {
        try
        {
            oa_manage.BLL.ES_ManageRole urbll = new oa_manage.BLL.ES_ManageRole();
            oa_manage.Model.ES_ManageRole urinfo = new oa_manage.Model.ES_ManageRole();
            int userid = Convert.ToInt32(Request.QueryString["userid"]);
            // Fills rightbox with the roles the user already holds, using the same name and ID
            // columns as leftbox.
            DataSet ds = urbll.GetUserRoleListByUserID(userid);
            rightbox.DataSource = ds;
            rightbox.DataTextField = "ManageRole_Name";
            rightbox.DataValueField = "ManageRole_ID";
            rightbox.DataBind();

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
    //绑定用户信息
    public void BindUserInfo()
    {
        try
        {
            int userid = Convert.ToInt32(Request.QueryString["userid"]);
            // If a stored value has no matching item, FindByValue below returns null and setting
            // Selected throws. The catch then stops the remaining fields from being bound.
            userinfo = userbll.GetModel(userid);
            this.U_CName.Text = userinfo.ManageUser_ChinaName;
            this.U_HomeTel.Text = userinfo.ManageUser_HomeTel;
            this.U_IDCard.Text = userinfo.ManageUser_IDCard;
            this.U_MobileNo.Text = userinfo.ManageUser_MobileNo;
            this.U_Password.Text = userinfo.ManageUser_Password;
            this.txt_cnote.Text = userinfo.ManageUser_Remark;
            this.U_LoginName.Value = userinfo.ManageUser_UserName;
            ddl_name.Items.FindByValue(userinfo.ManageUser_UserNO.ToString()).Selected = true;
            U_Type.Items.FindByValue(userinfo.ManageUser_GroupID.ToString()).Selected = true;
            U_Status.Items.FindByValue(userinfo.ManageUser_Status.ToString()).Selected = true;
            // Dates are shown with DateTime.ToString and parsed back with Convert.ToDateTime in
            // Button1_Click.
            U_WorkStartDate.Text =  userinfo.ManageUser_WorkStartDate.ToString();
            U_BirthDay.Text =  userinfo.ManageUser_Birthday.ToString();
            U_Sex.Items.FindByValue(userinfo.ManageUser_Sex.ToString()).Selected = true;
            txt_regnum.Text = userinfo.ManageUser_Extension.ToString();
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
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Server.Transfer runs ViewUser.aspx within the same request, so the browser address stays
        // on this page.
        Server.Transfer("ViewUser.aspx");
    }
    //添加日志
    public void AddLog()
    {
    }
    /// <summary>
    /// Rebuilds ddl_name with an empty-valued prompt item first, then one item per row of
    /// GetUserNamebytypeid(5). Each item shows ManageUser_ChinaName and uses ManageUser_ID as its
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
