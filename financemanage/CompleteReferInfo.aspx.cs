/*
 * Lets a permitted user choose a submitter and filter that person's registration submissions by
 * submission dates, certificate dates and review state, then shows the matches in a grid.
 * Page_Load checks the session and the page permission on the first request and fills the
 * submitter list. Button1_Click repeats both checks on each search, reads the filters, asks
 * ES_Company_Reginfo for the rows and adds display columns before binding. Both handlers rely on
 * the umr permission helper and the session's username.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.DBUtility;
using System.Data.SqlClient;
using oa_manage.BLL;
using oa_manage.Model;

public partial class financemanage_CompleteReferInfo : System.Web.UI.Page
{
    /// <summary>
    /// Business object used only to load the submitter list in BindUserName.
    /// </summary>
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    public int mysum1;
    protected void Page_Load(object sender, EventArgs e)
    {
        Button1.Attributes.Add("onclick", "return checktxt();");

        // Runs checktxt in the browser and stops if it fails; otherwise it disables the button
        // against double submission and starts the postback itself, because a disabled button does
        // not post its own click.
        Button1.Attributes.Add("onclick", "if(!checktxt()) return false;this.disabled=true;" + ClientScript.GetPostBackEventReference(Button1, ""));
        GvList_Info.Attributes.Add("style", "word-break:keep-all;word-wrap:normal");
        GvList_Info.Attributes.Add("style", "word-break:break-all;word-wrap:break-word");

        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            else
            {
                // A permission value of 0 for this script name and user means no access: the page
                // shows an alert and sends the parent frame to the index instead of filling the
                // list.
                int intCompRow = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
                if (intCompRow == 0)
                {
                    Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                    Response.Write("<script>parent.location.href='../index.aspx';</script>");
                    return;
                }
                else
                {
                    BindUserName();
                }
            }
        }
    }

    public void BindUserName()
    {
        // Users with type id 5 are the candidate submitters; the leading placeholder has an empty
        // value, so Button1_Click can detect a search made without a choice.
        DataSet ds = userbll.GetUserNamebytypeid(5);
        ddl_name.Items.Clear();
        ddl_name.Items.Add(new ListItem("请选择提交人员", ""));
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string id = dr["ManageUser_ID"].ToString().Trim();
            string name = dr["ManageUser_ChinaName"].ToString().Trim();
            ddl_name.Items.Add(new ListItem(name, id));

        }

    }

    protected void GvList_Info_RowDataBound(object sender, GridViewRowEventArgs e)
    {

    }
    /// <summary>
    /// Permission helper shared by both handlers; field initializers run before Page_Load, so it is
    /// ready there although it is declared below.
    /// </summary>
    UserModelRole umr = new UserModelRole();
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Page_Load checks only on the first request, so each search postback checks the session
        // and permission again.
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
        if (string.IsNullOrEmpty(ddl_name.SelectedValue))
        {
            lab_info.Visible = true;
            lab_info.Text = "请选择提交人员！！！";
            return;
        }
        // The value is a ManageUser_ID; the empty placeholder was rejected just above, so a chosen
        // user reaches this conversion.
        int username = Convert.ToInt32(ddl_name.SelectedValue);
        string strattdateup = txt_statedate.Text.Trim().ToString();
        string strattdatedown = txt_enddate.Text.Trim().ToString();
        string strcersta = txt_getcersta.Text.Trim().ToString();
        string strcerend = txt_getcerend.Text.Trim().ToString();
        // ddl_shenhe must hold a numeric review-state value, which is passed to the query
        // unchanged.
        int reviewid = Convert.ToInt32(ddl_shenhe.SelectedValue);
        oa_manage.BLL.ES_Company_Reginfo info = new oa_manage.BLL.ES_Company_Reginfo();
        DataSet ds = info.GetReferInfoByUser(username, strattdateup, strattdatedown, strcersta, strcerend, reviewid);
        DataTable dtlll = new DataTable();
        dtlll = ds.Tables[0];
        // String columns are added to the returned table to hold the formatted dates and the
        // review label shown by the grid.
        dtlll.Columns.Add("subdate", typeof(string));
        dtlll.Columns.Add("review", typeof(string));
        dtlll.Columns.Add("GetCerdate", typeof(string));

        for (int i = 0; i < dtlll.Rows.Count; i++)
        {
            dtlll.Rows[i]["subdate"] = Convert.ToDateTime(dtlll.Rows[i]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            // The certificate date may be empty; then GetCerdate stays unset, so a row without a
            // certificate shows a blank cell.
            if (dtlll.Rows[i]["ES_Reginfo_GetCerDate"].ToString() != "")
            {
                dtlll.Rows[i]["GetCerdate"] = Convert.ToDateTime(dtlll.Rows[i]["ES_Reginfo_GetCerDate"]).ToString("yyyy-MM-dd");
            }
            // Review "1" gives the reviewed label and "0" the red unreviewed label as HTML markup;
            // any other value leaves review empty.
            if (dtlll.Rows[i]["ES_Reginfo_Review"].ToString() == "1")
            {
                dtlll.Rows[i]["review"] = "已审核";
            }
            if (dtlll.Rows[i]["ES_Reginfo_Review"].ToString() == "0")
            {
                dtlll.Rows[i]["review"] = "<span style='color:red'>未审核</span>";
            }
        }
        // The grid is bound only when rows came back; otherwise lab_info shows the no-data prompt.
        if (dtlll.Rows.Count > 0)
        {
            lab_info.Visible = false;
            GvList_Info.DataSource = dtlll;
            GvList_Info.DataBind();
        }
        else
        {
            lab_info.Visible = true;
            lab_info.Text = "没有查询到数据，请重新选择！！！";
        }
    }
}
