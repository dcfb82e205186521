/*
 * Lets a user add a child module under the parent whose ID comes from the "id" query string. On
 * the first load, the page checks the session and the permission bit, shows the parent's name, and
 * proposes the next child code in M_PageCode. On postback, Button1_Click repeats the checks and
 * saves the form through bll.Add. It then redirects to Message.aspx, with z=yes on success or z=no
 * and the exception text on failure. ModuleName_bind must run before BindCode, because BindCode
 * builds the child code from the parent record that ModuleName_bind loads into the shared model
 * field.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class module_AddColumns : System.Web.UI.Page
{
    oa_manage.BLL.ES_Module bll = new oa_manage.BLL.ES_Module();
    /// <summary>
    /// Holds the parent record after ModuleName_bind. BindCode reads its Module_PageCode as the
    /// prefix for the proposed child code.
    /// </summary>
    oa_manage.Model.ES_Module model = new oa_manage.Model.ES_Module();
    System.Data.DataTable dt = new System.Data.DataTable();

    public string modulecode = "";
    public string loginfo = "";
    public string logtype = "";
   
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return check();");
        // The session and permission checks run only on the first request. A postback skips this
        // block, so Button1_Click repeats the same checks before saving.
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>" + "parent.location.href='../Login.aspx';" + "</script>"); //跳出<>符号加上这段代码可以让整个网页的框架跳转  
                return;     //是页面返回原状态,既用户停留在当前页面上  
            }   
            //用户有相关权限处理▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼▼
            UserModelRole user = new UserModelRole();
            int utype = user.GetUserTypeValue(Session["username"].ToString().Trim());                   //获取用户类型   只有系统管理员和员工负责人才能做增加、修改和删除操作(1 员工等级)
            // Only user type 1 is tested against bit 2 of the page's permission value. Any other
            // type goes straight to binding.
            if (utype == 1)
            {
                int Roleconstants = user.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString().Trim());                   //获取本页面权限值  
                if ((Roleconstants & 2) != 2)             //新增权限验证  
                {
                    // Passing false does not end the response, so the return that follows is what
                    // stops ModuleName_bind and BindCode from running.
                    Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                    return;
                }
            }   //用户有相关权限处理▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲▲
            // Must come before BindCode, since that method uses the parent's Module_PageCode from
            // the model this call fills.
            ModuleName_bind();

            BindCode();
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../Login.aspx';</script>");
            return;
        }
        UserModelRole user = new UserModelRole();
        if (user.GetUserTypeValue(Session["username"].ToString().Trim()) == 1)
        {
            int Roleconstants = user.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString().Trim());
            if ((Roleconstants & 2) != 2)
            {
                Response.Redirect("../Message.aspx?message=您没有权限查看本页面，请联系管理员！&z=what", false);
                return;
            }
        }
        // Convert.ToInt32 turns a missing id into 0, so the new record's Module_ParentID is then
        // 0.
        int id = Convert.ToInt32(Request.QueryString["id"]);
        // The saved code is whatever M_PageCode holds when the form is posted back. It is not
        // recomputed here.
        model.Module_PageCode = M_PageCode.Text.Trim();
        model.Module_Name = M_CName.Text.Trim();
        model.Module_IsSystem = Convert.ToInt32(M_IsSystem.SelectedValue);
        model.Module_Close = Convert.ToInt32(M_Close.SelectedValue);
        model.Module_Directory = M_Directory.Text.Trim().ToString();
        model.Module_ParentID = id;
        model.Module_OrderLevel = 1;
        try
        {
            bll.Add(model);
            Response.Redirect("../Message.aspx?message=添加新栏目成功！&z=yes", false);
        }
        catch (Exception er)
        {
            loginfo = er.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + er.Message + "！&z=no", false);
        }
    }
    public void ModuleName_bind()
    {
        try
        {
            int id = Convert.ToInt32(Request.QueryString["id"]);
            model = bll.GetModel(id);
            lbl_parname.Text = model.Module_Name.ToString();
        }
        catch (Exception er)
        {
            loginfo = er.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + er.Message + "！&z=no", false);
        }
    }

    public void BindCode()
    {
        try
        {
            int id = Convert.ToInt32(Request.QueryString["id"]);
            dt = new System.Data.DataTable();
            // Only the first row is read. With "Module_ID desc" ordering, that row is the returned
            // child with the highest ID, not necessarily the one with the highest code number.
            DataSet ds = bll.GetList(1, "Module_ParentID=" + id + "", "Module_ID desc");
            if (ds.Tables[0].Rows.Count == 0)
            {
                // A parent with no children starts at zero, so parent "M3" gets "M3S0".
                modulecode = model.Module_PageCode.Trim() + "S0";
            }
            else
            {
                int num = 0;
                string id1 = ds.Tables[0].Rows[0]["Module_PageCode"].ToString();
                // Short codes take the single digit at index 3: "M3S4" gives "4", so the next code
                // is "M3S5". Longer codes take everything after the first 'S': "M3S12" gives 12,
                // so the next code is "M3S13". A non-numeric piece throws and is handled by the
                // catch.
                if (id1.Length < 5)
                {
                    string code = id1.Substring(3, 1);
                    num = Convert.ToInt32(code) + 1;
                }
                else
                {

                    string code = id1.Substring(id1.IndexOf('S') + 1);
                    num = Convert.ToInt32(code) + 1;
                }
                modulecode = model.Module_PageCode.Trim() + "S" + num;
            }
            M_PageCode.Text = modulecode;
        }
        catch (Exception er)
        {
            loginfo = er.Message;
            logtype = "错误日志";
            AddLog();
            Response.Redirect("../Message.aspx?message=" + er.Message + "！&z=no", false);
        }
    }

   
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("ModuleList.aspx");
    }

    public void AddLog()      //添加日志  
    {
    }
}
