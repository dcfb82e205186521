using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.Model;
using oa_manage.BLL;
using System.Data.SqlClient;
using System.Data.Odbc;


public partial class getinfo_getcerinfo :System.Web.UI.Page
{
    public  string gettopinfo="";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing username sends the whole parent frame, not just this page, to the login
            // page and skips the query.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }

            GetTopCerinfo();
        
        }
       


    }
    //获取最新著作权信息
    public void GetTopCerinfo()
    {
       
        Copyright_CreationInfo cer = new Copyright_CreationInfo();

        DataSet ds = new DataSet();
      
        // Asks for one row with an empty filter, ordered by descending ID, so the row read below
        // is the most recent.
        ds = cer.GetList(1, "", "CreationInfo_ID desc");


        DataTable dt = new DataTable();

        dt = new DataTable();

        dt = ds.Tables[0];

        // Each field is HTML-encoded before being joined with <br> tags, so stored text cannot add
        // markup to the page.
        gettopinfo = "自增ID："+HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_ID"].ToString())+"<br>";
        gettopinfo = gettopinfo + "登记号：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegID"].ToString()) + "<br>";
        gettopinfo = gettopinfo + "登记日期：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegDate"].ToString()) + "<br>";
        gettopinfo = gettopinfo + "作品名称：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegName"].ToString()) + "<br>";
        gettopinfo = gettopinfo + "著作权人：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegCompName"].ToString()) + "";
        

        
    }

  
}
