using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using System.Data.SqlClient;
using System.Data.Odbc;

public partial class getinfo_getsoftinfo : System.Web.UI.Page
{
    public string gettopinfo = "";
    public string softinfo="";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GetTopCerinfo();

        }



    }
    //获取最新著作权信息
    public void GetTopCerinfo()
    {

        Copyright_SoftInfo cer = new Copyright_SoftInfo();

        DataSet ds = new DataSet();

        // Top one row by descending ID, so the page shows the latest entry.
        ds = cer.GetList(1, "", "SoftInfo_ID desc");


        DataTable dt = new DataTable();

        dt = new DataTable();

        dt = ds.Tables[0];
        // With no rows both strings stay empty and the page renders blank fields.
        if (dt.Rows.Count == 0) return;

        gettopinfo = "自增ID：" + HttpUtility.HtmlEncode(dt.Rows[0]["SoftInfo_ID"].ToString()) + "<br>";
        gettopinfo = gettopinfo + "登记号：" + HttpUtility.HtmlEncode(dt.Rows[0]["SoftInfo_RegID"].ToString()) + "<br>";
        gettopinfo = gettopinfo + "登记日期：" + HttpUtility.HtmlEncode(dt.Rows[0]["SoftInfo_RegPubDate"].ToString()) + "<br>";
        gettopinfo = gettopinfo + "软件名称：" + HttpUtility.HtmlEncode(dt.Rows[0]["SoftInfo_RegName"].ToString()) + "<br>";
        gettopinfo = gettopinfo + "著作权人：" + HttpUtility.HtmlEncode(dt.Rows[0]["SoftInfo_RegCompName"].ToString()) + "";
        // Drops the first six characters of the registration number before encoding, so
        // "ABCDEF123" becomes "123".
        softinfo = HttpUtility.HtmlEncode(dt.Rows[0]["SoftInfo_RegID"].ToString().Remove(0, 6));

    }
}
