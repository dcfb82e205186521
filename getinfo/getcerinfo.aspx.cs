using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class getinfo_getcerinfo : System.Web.UI.Page
{
    /// <summary>
    /// Compared with CreationInfo_AddUserID and concatenated into the filter as a plain number.
    /// </summary>
    public int userid = 0;
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    private DataTable dt = new DataTable();
    public string gettopinfo = "";
    public string username = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            GetTopCerinfo();

        }
    }
    public void GetTopCerinfo()
    {

        oa_manage.BLL.Copyright_CreationInfo bll = new oa_manage.BLL.Copyright_CreationInfo();
        // A top count of 1 with descending CreationInfo_ID order picks the most recently added row
        // for this user.
        DataSet ds = bll.GetList(1,"CreationInfo_AddUserID=" + userid + "", "CreationInfo_ID desc");
        DataTable dt = new DataTable();
        dt = new DataTable();


        dt = ds.Tables[0];

  
        // With no matching row, gettopinfo keeps its empty-string default.
        if (dt.Rows.Count > 0)
        {
            // Each value is HTML-encoded because gettopinfo is emitted as markup; fields are
            // joined by <br>, and the last one has none after it.
            gettopinfo = "数据ID：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_ID"].ToString()) + "<br>";
            gettopinfo = gettopinfo + "登记号：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegID"].ToString()) + "<br>";
            gettopinfo = gettopinfo + "登记日期：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegDate"].ToString()) + "<br>";
            gettopinfo = gettopinfo + "作品名称：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegName"].ToString()) + "<br>";
            gettopinfo = gettopinfo + "著作权人：" + HttpUtility.HtmlEncode(dt.Rows[0]["CreationInfo_RegCompName"].ToString()) + "";
        }
    }
 }
