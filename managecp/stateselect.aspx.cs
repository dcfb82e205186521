using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.BLL;
using System.Text.RegularExpressions;

public partial class managecp_stateselect : System.Web.UI.Page
{
    GetUrlCookie getcook = new GetUrlCookie();
    /// <summary>
    /// Holds the cookies from the login reply so that the following getcook calls are made within
    /// the same session.
    /// </summary>
    CookieContainer container = new CookieContainer();
    
      
    /// <summary>
    /// sernum holds the query value; softname and compname are set from the registration row only
    /// once a status page has been shown.
    /// </summary>
    public string softname = "", compname = "",sernum="";
    /// <summary>
    /// 是否加载登陆版权局的页面，如果值为0表示不加载页面
    /// </summary>
    public int loadflg = 1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {       
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../Login.aspx';</script>");
                return;
            }
            BindInfo();
            // The loading panel is hidden and f1 shown after BindInfo returns, whatever its
            // outcome.
            load.Visible = false;
            f1.Visible = true;
        }
     }
      
    
    private string GetPage(string url, string pagecodeing)
    {
        // A plain GET on a new request with no cookie container, decoded with the named encoding
        // such as gb2312; the response and reader are disposed after reading.
        HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        using (StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding(pagecodeing)))
        {
            return reader.ReadToEnd();
        }
    }
    //获取符合条件HTML块
    
    /// <summary>
    ///  使用正则表达式获取匹配信息
    /// </summary>
    /// <param name="HtmlCode">页面HTML代码</param>
    /// <param name="RegexString">正则表达式</param>
    /// <param name="GroupKey">Groups的key值</param>
    /// <param name="RightToLeft">是否倒序搜索</param>
    /// <returns></returns>
    public ArrayList GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
    {
        ArrayList RegValue = new ArrayList();
        Regex regex;
        // RightToLeft scans from the end, so the list comes out in reverse document order;
        // Singleline lets . cross line breaks in the HTML.
        if (RightToLeft)
        {
            regex = new Regex(RegexString, RegexOptions.RightToLeft | RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }
        else
        {
            regex = new Regex(RegexString, RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }

        MatchCollection Match = regex.Matches(HtmlCode);

        string[] result = new string[Match.Count];

        for (int i = 0; i < Match.Count; i++)
        {
            // A named group that took no part in a match gives an empty string, so the list holds
            // exactly one entry per match.
            result[i] = Match[i].Groups[GroupKey].Value;
            RegValue.Add(result[i]);
        }
        return RegValue;
    }

    
    
    public int BindInfo()
    {
        // Without a sernum value the page only writes script that closes the window.
        if (Request.QueryString["sernum"] != null && Request.QueryString["sernum"] != "")
        {           
            try
            {
                
                sernum = Request.QueryString["sernum"].ToString();
                oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
                DataSet dsinfo = regbll.GetCompInfoBySernum(sernum);
                // No registration for the serial leaves lbl_cont untouched, and 1 is returned.
                if (dsinfo.Tables[0].Rows.Count > 0)
                {
                     string getusername=dsinfo.Tables[0].Rows[0]["ES_Reginfo_GetUserName"].ToString();
                     string getpass=dsinfo.Tables[0].Rows[0]["ES_Reginfo_GetPwd"].ToString();
                     string loginUr = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + "user/login.do";//登陆版权局后台页面                    
                    string post = "loginId=" + getusername + "&password="+getpass+"";
                    // Posts the stored login name and password to the login page; cookies set by
                    // the reply stay in container.
                    string htm = getcook.GetHtml(loginUr, post, container);                     
                    // Takes the text after the first <div> (5 characters skipped) up to </form>;
                    // if </form> is absent the length goes negative, Substring throws, and the
                    // catch sets loadflg to 0.
                    string ht = htm.Substring(htm.IndexOf("<div>") + 5, htm.IndexOf("</form>") - htm.IndexOf("<div>")-5);
                   
                    // Line breaks and <br/> are stripped before comparing with the site's
                    // wrong-credentials text; any other reply counts as a successful login.
                    if (ht.Trim().Replace("<br/>", "").Replace("\n", "") != "用户名或密码不正确，请重新登录")
                    {
                        //进入查询状态页面                             
                            string urlid = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + "user/loginsucc.do";                        
                            // The login name is URL-encoded as GB2312 bytes for this post.
                            string usernameen = HttpUtility.UrlEncode(getusername, Encoding.GetEncoding("GB2312"));
                            string strparm = "msg=&ID=" + usernameen + "";
                            htm = getcook.GetHtml(urlid, strparm, container);

                            string urlstr = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + "cmswebuser/getStatus.do?flownumber=" + HttpUtility.UrlEncode(sernum, Encoding.Default);//显示状态查询页面

                            string html = getcook.GetHtml(urlstr, container);
                            // Text between <title> (7 characters skipped) and the last </title>.
                            string title = html.Substring(html.IndexOf("<title>") + 7, html.LastIndexOf("</title>") - html.IndexOf("<title>") - 7);
                            // A reply whose title is only the site's own name is taken to mean
                            // that the serial number was not found.
                            if (title == "中国版权保护中心")
                            {
                                lbl_cont.Text = "<span style='color:#FF0000'>流水号错误，不能查询状态，请修改流水号！</span>";
                            }
                            else
                            {                                
                                // The status page's HTML is put into the label as it arrives.
                                lbl_cont.Text = html;
                               
                                softname = dsinfo.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
                                compname = dsinfo.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
                                softinfo.Visible = true;
                                //退出用户
                            string loginOutUrl = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + "user/loginsucc.do";
                            GetPage(loginOutUrl, "gb2312");
                            }
                        
                    }
                    else
                    {
                        lbl_cont.Text = "<span style='color:#FF0000'>版权局登陆用户名或者密码错误，不能查询状态信息！</span>";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the database, the web calls or the string cutting,
                // is shown as text, and loadflg is set to 0.
                lbl_cont.Text = ex.Message;
                loadflg=0;
            }
        }
        else
        {
            Response.Write("<script>alert('非法查看，自动关系页面！');window.opener=null;window.close();</script>");
        }
        return loadflg;
    }
}
