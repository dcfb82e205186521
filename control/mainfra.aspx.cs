/*
 * Fills two repeaters for a logged-in user on the first request. One comes from a stored-procedure
 * call with all-null parameters, the other from the user's sites registered today. The item-bound
 * handlers write a 1-based row number into each data row. NoGetBindInfo binds the same second
 * repeater from a different query.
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
using System.Data.SqlClient;

public partial class control_mainfra : System.Web.UI.Page
{
    oa_manage.BLL.ES_Company_Reginfo bll = new oa_manage.BLL.ES_Company_Reginfo();
    oa_manage.Model.ES_Company_Reginfo reginfo = new oa_manage.Model.ES_Company_Reginfo();
    UserModelRole umr = new UserModelRole();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack )
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // BindInfo and GetDayReginfoByUser run only after the session check has passed.
            BindInfo();
            GetDayReginfoByUser();
            
        }
    }

    public void BindInfo()
    { 
        string year = null;
        string name = null;
        string per = null; 
        // All three parameters carry null values, and the procedure receives them as such.
        SqlParameter[] parameters = { 
                       new SqlParameter("@zuopinnum",year),
					   new SqlParameter("@zuopinname",name),
                       new SqlParameter("@zuopinper",per),
			         };

        // Passes the procedure name, its parameters, and the name for the resulting table.
        DataSet ds = bll.GetNowDataInfoBy("Get_NowInfoData", parameters, "creds");
        rep_soft.DataSource = ds;
        rep_soft.DataBind();
    }

    /// <summary>
    /// Targets rep_noget, the same repeater that GetDayReginfoByUser binds, so whichever runs last
    /// determines what is shown.
    /// </summary>
    public void NoGetBindInfo()
    {

        DataSet ds = bll.NotGetZhengShuInfo();       
        rep_noget.DataSource = ds;
        rep_noget.DataBind();

    }


    /// <summary>
    /// 获取该用户当天的注册的网站
    /// </summary>
    public void GetDayReginfoByUser()
    {
        oa_manage.BLL.ES_ManageUser util = new oa_manage.BLL.ES_ManageUser();
        DataSet ds = util.GetUserInfoByUserName(Session["username"].ToString());
        // Throws when no user row matches, because Rows[0] is read without a check.
        int ManageRole_ID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        DataSet s = bll.GetDayRegNameByUserid(ManageRole_ID);
        rep_noget.DataSource = s;
        rep_noget.DataBind();
    }

    protected void rep_soft_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //序号
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label l = (Label)e.Item.FindControl("no");
            // ItemIndex is 0-based, so the first row shows "1". Header, footer and separator items
            // are skipped by the type check.
            l.Text = (1 + e.Item.ItemIndex).ToString();
        }
    }

    protected void rep_noget_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //序号
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label l = (Label)e.Item.FindControl("no_2");
            l.Text = (1 + e.Item.ItemIndex).ToString();
        }
    }
}
