/*
 * Lets a permitted, logged-in user claim a serial number so they become its reviewer. Page_Load
 * checks the session and permission and fills the drop-down with the current user. Button1_Click
 * repeats both checks, resolves the user id and looks up the record by serial number. It then
 * refuses unknown or already-claimed numbers, or stores the user id and the local time through
 * UpdateRevUserFlag.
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
using oa_manage.Model;
using oa_manage.DBUtility;
using System.Web.SessionState;

public partial class managecp_ReviewInfoByReferUser : System.Web.UI.Page
{
    /// <summary>
    /// Supplies the permission value for a script name and username.
    /// </summary>
    UserModelRole umr = new UserModelRole();




    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }

            int ptype = umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString());
            if (ptype == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }

            BindUserName();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // The checks are repeated because Page_Load only guards the first GET.
        if (umr.GetPermissionsValue(StringHelper.GetScriptName, Session["username"].ToString()) == 0)
        {
            Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
            Response.Write("<script>parent.location.href='../index.aspx';</script>");
            return;
        }
        oa_manage.BLL.ES_ManageUser b2 = new oa_manage.BLL.ES_ManageUser();
        DataSet ds = b2.GetUserInfoByUserName(Session["username"].ToString());
        int userid = Convert.ToInt32(ds.Tables[0].Rows[0]["ManageUser_ID"]);

        oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();

        string regnum = txt_sernum.Text.Trim();

        DataSet compinfo = bll.GetCompInfoBySernum(regnum);
        DataTable dt = new DataTable();
        dt = compinfo.Tables[0];
        // No row means the serial number is unknown.
        if (dt.Rows.Count == 0)
        {
            Response.Write("<script language=javascript>alert('此流水号不存在，请重新输入流水号！！！');</script>");
            return;
        }
        // A database NULL turns into "" through ToString, so only a stored reviewer id counts as
        // already claimed.
        if (dt.Rows[0]["ES_Reginfo_ReviseUserID"].ToString() != "")
        {
            Response.Write("<script language=javascript>alert('此流水号已经被认领，请重新输入流水号！！！');</script>");
            return;
        }
        // The claim records the current local time.
        bool falg = bll.UpdateRevUserFlag(regnum, userid, DateTime.Now);
        if (falg)
        {
            Response.Write("<script language=javascript>alert('成功认领审核此流水号！！！');</script>");
        }
        else
        {
            Response.Write("<script language=javascript>alert('认领此流水号错误！！！');</script>");
        }
    }

    /// <summary>
    /// Fills DropDownList1 only with rows matching the session username, using the Chinese name as
    /// text and ManageUser_ID as value.
    /// </summary>
    public void BindUserName()
    {
        oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
        DataSet us = userbll.GetUserInfoByUserName(Session["username"].ToString());

        DropDownList1.Items.Clear();
        foreach (DataRow dr2 in us.Tables[0].Rows)
        {
            string itemid = dr2["ManageUser_ID"].ToString().Trim();
            string itemname = dr2["ManageUser_ChinaName"].ToString().Trim();
            DropDownList1.Items.Add(new ListItem(itemname, itemid));
        }
    }

}
