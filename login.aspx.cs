/*
 * Handles the login form. A captcha answer must match the one the captcha page left in session,
 * the request must pass SqlChecker, and the credentials must be accepted by ES_ManageUser. After
 * that, the IP and user name go into session and a cookie, the login count is updated and the user
 * is redirected.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using oa_manage.DBUtility;

public partial class login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // When checklogin() returns false, the browser cancels the image button click and no
        // postback happens.
        ImageButton1.Attributes.Add("onclick", "return checklogin();");
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        //验证码答案只存在服务端会话中，且只能用一次
        object validCode = Session["ValidCode"];
        // Removal happens before the comparison, so even a wrong guess needs a fresh captcha
        // image.
        Session.Remove("ValidCode");
        // Exact string comparison with no trimming: answer "13" matches only "13", not " 13".
        if (txtverifycode.Text == ""||validCode==null||txtverifycode.Text!= validCode.ToString())
        {
            lblerr.Text = "<span style='color:Red'>验证码错误!</span>";
            return;
        }
        oa_manage.DBUtility.SqlChecker.SqlCheckerHelper(Request, Response);

        // A non-empty result is a message that is shown in an alert and stops the login.
        string text = oa_manage.DBUtility.SqlChecker.Check();
        //先进sql攻击判断
        if (text != "")
        {
            Response.Write("<script>alert('" + text + "');</script>");
            return;
        }
        string name = txtusername.Text.Trim();
        // Trimming means leading or trailing spaces typed in the password are ignored.
        string pass = txtpassword.Text.Trim();
        oa_manage.BLL.ES_ManageUser mana = new oa_manage.BLL.ES_ManageUser();


        bool falg = mana.GetUserExit(name, pass);
        if (falg)
        {
            string ip = StringHelper.GetIPAddress();
            //看能否获取到登录IP
            Session["ip"] = ip;
            Session["username"] = name;
            SetCookie co = new SetCookie();
            co.setCookie("name", name, 30);
            //记录登录次数
            mana.ChengeUserLogNum(name);
            // Redirect ends the current response by default, so nothing after it runs.
            Response.Redirect("index.aspx");
        }
        else
        {
            lblerr.Text = "<span style='color:Red'>用户名或者密码不正确！</span>";
        }
    }
    
}
