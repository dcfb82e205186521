/*
 * Shows one contract record, chosen by the query-string id, for review, and saves the reviewer's
 * decision. On the first request Page_Load checks the session login and the page permission, loads
 * the record into the form with BindInfo, and fills the agency company list. Button2_Click runs
 * the same checks again and builds an ES_Compact model from the controls. It then calls one of two
 * update methods, depending on whether the review remark box holds text, and redirects to the
 * message page with the result.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.BLL;
using oa_manage.DBUtility;
using System.Data.OleDb;
using oa_manage.Model;

public partial class financemanage_CompactReview : System.Web.UI.Page
{
    /// <summary>
    /// Set only inside the first-load branch, so on postbacks it stays empty.
    /// </summary>
    public string id = "";//记录编号
    public string sortname = "";//申请人姓名
    private oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();

    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every load, postbacks included, so the button always carries the client
        // check; if checktxt returns false, the browser cancels the postback.
        Button2.Attributes.Add("onclick", "return checktxt();");
        if (!IsPostBack)
        {
            // The redirect is written as script that changes the parent window's location; return
            // ends the rest of the first-load work.
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // Permission is looked up by the current script name and the user name; a value of 0
            // is treated as no access.
            int perInt = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (perInt == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            // The record loads only when id is present and non-empty; otherwise the form stays
            // blank.
            if (Request.QueryString["id"] != null)
            {
                id = Request.QueryString["id"].ToString();
                if (id != "")
                {
                    BindInfo(id);
                }
            }
            DataSet userdt = userbll.GetUserInfoByUserName(Session["username"].ToString());
            sortname = userdt.Tables[0].Rows[0]["ManageUser_EeglishName"].ToString();
            // BindInfo writes the stored agency id into the hidden field txt_gettypenum and never
            // touches typenum, so binding the list after it does not lose the stored value.
            DdlMenu_bind();
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Postbacks skip the first-load block in Page_Load, so the login and permission checks are
        // repeated here before anything is written.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        if (umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        oa_manage.Model.ES_Compact comeol = new oa_manage.Model.ES_Compact();
        oa_manage.BLL.ES_Compact combll = new oa_manage.BLL.ES_Compact();
        DataSet userdt = userbll.GetUserInfoByUserName(Session["username"].ToString());
        // Convert.ToInt32, int.Parse and Convert.ToDateTime throw on text that is not a number or
        // date, for example an empty amount box.
        comeol.ES_Compact_AgencyID = Convert.ToInt32(typenum.Value);
        comeol.ES_Compact_InvoiceID = Convert.ToInt32(sel_fapiao.Value);
        comeol.ES_Compact_Amount =int.Parse(txt_signum.Text);
        comeol.ES_Compact_CompName =txt_compname.Text.Trim();
        comeol.ES_Compact_Remark =txt_remark.Text;
        comeol.ES_Compact_ReviewFlag =Convert.ToInt32(sel_revtype.Value);
        comeol.ES_Compact_ReviewRemark =txt_revcount.Text;
        comeol.ES_Compact_SerNum =txt_sernum.Value;
        comeol.ES_Compact_SignDate =Convert.ToDateTime(txt_regdate.Text);
        // The reviewer is the logged-in user, and the review date comes from the server clock at
        // save time.
        comeol.ES_Compact_ReviewUserID = Convert.ToInt32(userdt.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        comeol.ES_Compact_ReviewDate = DateTime.Now;
        // A missing id or an id of 0 skips the update entirely, and the page simply renders again.
        if (Request.QueryString["id"] != null)
        {
            int idstr = Convert.ToInt32(Request.QueryString["id"].ToString());
            if (idstr != 0)
            {
                bool rer=true;
                comeol.ES_Compact_ID =idstr;
                // A non-blank remark goes to UpdateInfoByid and a blank one to UpdateRevieByid;
                // rer is overwritten by whichever call runs.
                if (txt_revcount.Text.Trim() != "")
                {
                    rer=combll.UpdateInfoByid(comeol);
                }
                else
                {
                    rer=combll.UpdateRevieByid(comeol);
                }
                if (rer == true)
                {
                    // Passing false to Redirect lets the request finish normally instead of
                    // aborting the thread.
                    Response.Redirect("../Message.aspx?message=成功审核合同信息!&z=yes&oldurl=hetong", false);
                }
                else
                {
                    Response.Redirect("../Message.aspx?message=审核登记合同失败!&z=no&oldurl=hetong", false);
                }

            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("../managecp/CompactList.aspx");
    }
    /// <summary>
    /// Clears the list first so items are not added twice. Puts a placeholder with value "0" at the
    /// top, then one item per company whose Company_Delflag is 1, with Company_ID as the value.
    /// </summary>
    public void DdlMenu_bind()
    {
        oa_manage.BLL.ES_System_Company bll = new oa_manage.BLL.ES_System_Company();
        oa_manage.Model.ES_System_Company mol = new oa_manage.Model.ES_System_Company();
        DataSet comds = bll.GetList(" Company_Delflag=1 ");
        typenum.Items.Clear();
        typenum.Items.Add(new ListItem("未选择代理公司", "0"));
        foreach (DataRow dr in comds.Tables[0].Rows)
        {
            string ids = dr["Company_ID"].ToString().Trim();
            string names = dr["Company_Name"].ToString().Trim();
            typenum.Items.Add(new ListItem(names, ids));
        }
    }
    /// <summary>
    /// Fills the form from the first row of the first returned table. The sign date is written as
    /// yyyy-MM-dd so Convert.ToDateTime can read it back in Button2_Click.
    /// </summary>
    public void BindInfo(string id)
    {
        oa_manage.BLL.ES_Compact bll = new oa_manage.BLL.ES_Compact();
        DataSet ds= new DataSet();
        ds = bll.GetModelByID(Convert.ToInt32(id));
        if(ds.Tables.Count>0)
        {
            txt_gettypenum.Value =ds.Tables[0].Rows[0]["ES_Compact_AgencyID"].ToString();
            txt_fapiao.Value =ds.Tables[0].Rows[0]["ES_Compact_InvoiceID"].ToString();
            txt_shenheid.Value =ds.Tables[0].Rows[0]["ES_Compact_ReviewFlag"].ToString();
            txt_signum.Text=ds.Tables[0].Rows[0]["ES_Compact_Amount"].ToString();
            txt_compname.Text=ds.Tables[0].Rows[0]["ES_Compact_CompName"].ToString();
            txt_remark.Text=ds.Tables[0].Rows[0]["ES_Compact_Remark"].ToString();
            txt_sernum.Value=ds.Tables[0].Rows[0]["ES_Compact_SerNum"].ToString();
            txt_regdate.Text=Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Compact_SignDate"]).ToString("yyyy-MM-dd");
            txt_revcount.Text=ds.Tables[0].Rows[0]["ES_Compact_ReviewRemark"].ToString();
        }
    }
}
