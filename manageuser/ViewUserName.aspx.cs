/*
 * Serves a user-management admin page that answers client-side AJAX calls with plain text or
 * array-literal strings instead of rendering markup. Page_Load checks the session and a permission
 * value, then sends the request to one handler chosen by the "type" query value. The handlers call
 * the user and role-mapping business objects and share the DataTable field as scratch space. In
 * paged calls, a call with current=0 returns a row count so the client can size its pager, and
 * later calls with a page number return that page's rows. Each handler catches its own exceptions,
 * sets the two log fields, calls AddLog and redirects to the message page.
 */
using System;
using System.Data;
using oa_manage.BLL;
using oa_manage.DBUtility;

public partial class manageuser_ViewUserName : System.Web.UI.Page
{
    ES_ManageUser bll = new ES_ManageUser();
    oa_manage.Model.ES_ManageUser user = new oa_manage.Model.ES_ManageUser();
    ES_Manage_User_Role_Maping urmapbll = new ES_Manage_User_Role_Maping();
    /// <summary>
    /// Each handler reassigns this table before reading it, so no rows carry over from one handler
    /// to the next.
    /// </summary>
    DataTable dt = new DataTable();

    /// <summary>
    /// Catch blocks fill this and logtype just before they call AddLog.
    /// </summary>
    public string loginfo = "";
    public string logtype = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        // Without a session name the response is a script that sends the parent frame back to
        // login, so pages shown inside a frame leave it too.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }

        string type = Request.QueryString["type"];
        //查用户名(type=checked)由添加用户页调用，其余操作需有用户列表权限
        if (type != "checked" && new UserModelRole().GetPermissionsValue("/manageuser/ViewUser.aspx", Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        // The type checks are separate ifs, but type holds one value, so at most one handler runs.
        // An unknown or missing type writes nothing.
        if (type == "checked")
        {
            CheckUserExit();
        }
        if (type == "get")
        {
            GetUserInfoList();
        }
        if (type == "getuser")
        {
            EditUserInfo();
        }
        if (type == "deluser")
        {

            DelUserName();
        }
        if (type == "upuser")
        {
            UpUserInfo();
        }
        if (type == "seluser")
        {

            SelUserInfo();
        }
    }
    //验证用户名是否存在
    public void CheckUserExit()
    {
        try
        {
            string username = Request.Form["name"];
            //判断用户是否存在
            bool bolexit = bll.GetUserNameExit(username);
            // The reply is a one-element array with a single-quoted 'result' key, so the caller
            // has to read it as a JavaScript literal and not as strict JSON.
            string str = "[";
            if (bolexit == false)
            {
                str += "{'result':'用户名可以使用！'}";
            }
            else
            {

                str += "{'result':'用户名已经存在，请使用其他名称！'}";

            }

            str += "]";
            Response.Write(str);
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            // Passing false to Redirect lets the request finish normally rather than aborting the
            // thread inside this catch.
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    //获取用户名列表
    public void GetUserInfoList()
    {
        try
        {
            dt = new DataTable();
            // Convert.ToInt32 turns a missing form value into 0, so a request with no "current"
            // field gets the count branch below.
            int pagecurrent = Convert.ToInt32(Request.Form["current"]);
            int pagesize = Convert.ToInt32(Request.Form["perPage"]);
            if (pagecurrent == 0)
            {

                // Count mode writes only the total number of users from an unfiltered GetList
                // call, and the client computes pages from it.
                DataSet ds = bll.GetList("");
                dt = ds.Tables[0];
                int totalPage = dt.Rows.Count;
                Response.Write(totalPage.ToString());

            }
            else
            {
                dt = new DataTable();
                int pagestart = 0;
                // Page 1 starts at 1. Other pages start at (current - 1) * perPage, e.g.
                // current=3, perPage=10 gives 20.
                if (pagecurrent == 1)
                {
                    pagestart = pagecurrent;

                }
                else
                {
                    pagestart = pagecurrent * pagesize - pagesize;
                }
                string fldshow = "ManageUser_ID,ManageUser_UserName,ManageUser_ChinaName,ManageUser_Password,ManageUser_Type,ManageUser_Status,ManageUser_LastDateTime,ManageUser_Num,ManageUser_MobileNo ";
                string tables = "ES_ManageUser";
                string orderfld = "ManageUser_ID";
                string orderindex = "ManageUser_ID";
                bool shun = false;
                string orderdesc = "c";
                string where = "";

                // page.GetPage builds a query string from these paging and ordering settings, and
                // GetSqlList runs it.
                string pageStr = page.GetPage(pagesize, pagestart, fldshow, tables, orderfld, orderindex, shun, where, orderdesc);


                DataSet ds = bll.GetSqlList(pageStr);
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string str = "[";
                    string userType = "";
                    string userStatus = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A type value of exactly "1" shows as an ordinary user. Any other value,
                        // including empty or NULL, shows as a super user.
                        if (dt.Rows[i]["ManageUser_Type"].ToString() == "1")
                        {
                            userType = "普通用户";
                        }
                        else
                        {
                            userType = "超级用户";
                        }
                        // Status "1" means login is forbidden. Every other value is shown as
                        // normal login.
                        if (dt.Rows[i]["ManageUser_Status"].ToString() == "1")
                        {
                            userStatus = "禁止登陆";
                        }
                        else
                        {
                            userStatus = "正常登陆";
                        }
                        // The two name fields go through JavaScriptStringEncode so a quote or
                        // backslash in them cannot break the single-quoted literal.
                        str += "{'id':'" + dt.Rows[i]["ManageUser_ID"].ToString() + "','Name':'" + System.Web.HttpUtility.JavaScriptStringEncode(dt.Rows[i]["ManageUser_UserName"].ToString()) + "','RealName':'" + System.Web.HttpUtility.JavaScriptStringEncode(dt.Rows[i]["ManageUser_ChinaName"].ToString()) + "','Pwd':'" + dt.Rows[i]["ManageUser_Password"].ToString() + "','UserType':'" + userType + "','UserStatus':'" + userStatus + "','LoginNum':'" + dt.Rows[i]["ManageUser_Num"].ToString() + "','Phone':'" + dt.Rows[i]["ManageUser_MobileNo"].ToString() + "','EndDate':'" + dt.Rows[i]["ManageUser_LastDateTime"].ToString() + "'},";
                    }
                    // This branch only runs with at least one row, so the string always ends in a
                    // comma that has to be trimmed.
                    str = str.Substring(0, str.Length - 1);
                    str += "]";
                    Response.Write(str);
                }
                else
                {
                    dt = new DataTable();

                    // An empty page is retried with start (current - 2) * perPage, e.g. current=3,
                    // perPage=10 gives 10, the start used for page 2.
                    int pagestart2 = (pagecurrent - 1) * pagesize - pagesize;
                    string pageStr2 = page.GetPage(pagesize, pagestart2, fldshow, tables, orderfld, orderindex, shun, where, orderdesc);

                    DataSet ds2 = bll.GetSqlList(pageStr2);
                    dt = ds2.Tables[0];
                    string str = "[";
                    string userType = "";
                    string userStatus = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["ManageUser_Type"].ToString() == "1")
                        {
                            userType = "普通用户";
                        }
                        else
                        {
                            userType = "超级用户";
                        }
                        if (dt.Rows[i]["ManageUser_Status"].ToString() == "1")
                        {
                            userStatus = "禁止登陆";
                        }
                        else
                        {
                            userStatus = "正常登陆";
                        }
                        str += "{'id':'" + dt.Rows[i]["ManageUser_ID"].ToString() + "','Name':'" + System.Web.HttpUtility.JavaScriptStringEncode(dt.Rows[i]["ManageUser_UserName"].ToString()) + "','RealName':'" + System.Web.HttpUtility.JavaScriptStringEncode(dt.Rows[i]["ManageUser_ChinaName"].ToString()) + "','Pwd':'" + dt.Rows[i]["ManageUser_Password"].ToString() + "','UserType':'" + userType + "','UserStatus':'" + userStatus + "','LoginNum':'" + dt.Rows[i]["ManageUser_Num"].ToString() + "','Phone':'" + dt.Rows[i]["ManageUser_MobileNo"].ToString() + "','EndDate':'" + dt.Rows[i]["ManageUser_LastDateTime"].ToString() + "'},";
                    }
                    // The retry can also return no rows, and then the check keeps the output as
                    // "[]".
                    if (str.EndsWith(","))
                    {
                        str = str.Substring(0, str.Length - 1);
                    }
                    str += "]";
                    Response.Write(str);
                }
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
    //获取单个用户信息
    public void EditUserInfo()
    {
        try
        {
            // The id comes from the posted form. A missing or non-numeric value either converts to
            // 0 or throws into the catch below.
            int id = Convert.ToInt32(Request.Form["id"]);
            user = bll.GetModel(id);
            string str = "[";
            // The Chinese-name column goes out under the key 'rolename', which the calling script
            // reads.
            str += "{'id':'" + user.ManageUser_ID + "','name':'" + System.Web.HttpUtility.JavaScriptStringEncode(user.ManageUser_UserName) + "','rolename':'" + System.Web.HttpUtility.JavaScriptStringEncode(user.ManageUser_ChinaName) + "','pwd':'" + user.ManageUser_Password + "','tel':'" + user.ManageUser_MobileNo + "','email':'" + user.ManageUser_Email + "','bir':'" + user.ManageUser_Birthday + "'}";

            str += "]";
            Response.Write(str);
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    //删除用户名
    public void DelUserName()
    {
        try
        {
            int id = Convert.ToInt32(Request.Form["id"]);
            // The user row is deleted before its role mappings. If either call throws, the catch
            // runs and no count is written.
            bll.Delete(id);
            urmapbll.DeleteByUserID(id);

            DataSet ds = bll.GetList("");
            dt = ds.Tables[0];
            int totalPage = dt.Rows.Count;
            // After the delete, the new user total is returned so the client can rebuild its
            // pager.
            Response.Write(totalPage.ToString());
        }
        catch (Exception ex)
        {
            loginfo = ex.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + ex.Message + "！&z=no", false);
        }
    }
    public void UpUserInfo()
    {
    }
    //查询用户名
    public void SelUserInfo()
    {
        try
        {
            // Paging works as in GetUserInfoList: current=0 asks for a count and any other value
            // asks for rows.
            int pagecurrent = Convert.ToInt32(Request.Form["current"]);
            int pagesize = Convert.ToInt32(Request.Form["perPage"]);
            if (pagecurrent == 0)
            {
                dt = new DataTable();
                // In count mode the search name comes from the form. An empty string falls back to
                // the full-list count. A missing field is null, which is not "", so it goes on to
                // SelectUserName.
                string username = Request.Form["name"];
                if (username == "")
                {
                    GetUserInfoList();
                }
                else
                {
                    DataSet ds = bll.SelectUserName(username);
                    dt = ds.Tables[0];
                    Response.Write(dt.Rows.Count);
                }

            }
            else
            {
                dt = new DataTable();
                // In row mode the search name comes from the "uname" query value and not from the
                // form, so the client must send it in the URL.
                string username = Request.QueryString["uname"];
                if (username == "")
                {
                    GetUserInfoList();
                }
                else
                {
                    // Every match from SelectUserName goes out in one array. current and perPage
                    // are not applied here.
                    DataSet ds = bll.SelectUserName(username);
                    dt = ds.Tables[0];
                    string str = "[";
                    string userType = "";
                    string userStatus = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["ManageUser_Type"].ToString() == "1")
                        {
                            userType = "普通用户";
                        }
                        else
                        {
                            userType = "超级用户";
                        }
                        if (dt.Rows[i]["ManageUser_Status"].ToString() == "1")
                        {
                            userStatus = "禁止登陆";
                        }
                        else
                        {
                            userStatus = "正常登陆";
                        }
                        str += "{'id':'" + dt.Rows[i]["ManageUser_ID"].ToString() + "','Name':'" + System.Web.HttpUtility.JavaScriptStringEncode(dt.Rows[i]["ManageUser_UserName"].ToString()) + "','RealName':'" + System.Web.HttpUtility.JavaScriptStringEncode(dt.Rows[i]["ManageUser_ChinaName"].ToString()) + "','Pwd':'" + dt.Rows[i]["ManageUser_Password"].ToString() + "','UserType':'" + userType + "','UserStatus':'" + userStatus + "','LoginNum':'" + dt.Rows[i]["ManageUser_Num"].ToString() + "','Phone':'" + dt.Rows[i]["ManageUser_MobileNo"].ToString() + "','EndDate':'" + dt.Rows[i]["ManageUser_LastDateTime"].ToString() + "'},";
                    }
                    // No matches leaves "[" with no trailing comma, so the check prevents cutting
                    // off the bracket and yields "[]".
                    if (str.EndsWith(","))
                    {
                        str = str.Substring(0, str.Length - 1);
                    }
                    str += "]";
                    Response.Write(str);
                }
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
    public void AddLog()
    {
    }
}
