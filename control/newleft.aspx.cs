/*
 * Builds the left menu. It loads the open top-level modules into a repeater, and for each one it
 * binds only the open child modules whose page code appears among the codes granted to any of the
 * user's roles. A top-level item with no permitted children is hidden. The user is identified by
 * the "name" cookie, which is looked up again for every menu item.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using oa_manage.DBUtility;
using System.Data.SqlClient;

public partial class control_newleft : System.Web.UI.Page
{
    oa_manage.BLL.ES_Module bll = new oa_manage.BLL.ES_Module();
    oa_manage.Model.ES_Module module = new oa_manage.Model.ES_Module();
    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    oa_manage.BLL.ES_Manage_User_Role_Maping urmbll = new oa_manage.BLL.ES_Manage_User_Role_Maping();
    oa_manage.BLL.ES_Manage_Role_Module_Maping rmmbll = new oa_manage.BLL.ES_Manage_Role_Module_Maping();
    DataTable dt = new DataTable();
    public string cname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        oa_manage.DBUtility.SetCookie SetCookie = new oa_manage.DBUtility.SetCookie();
        string username = SetCookie.getCookie("name");
        // Stops before any lookup when the cookie is null or empty.
        if (string.IsNullOrEmpty(username))
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        oa_manage.BLL.ES_ManageUser UT = new oa_manage.BLL.ES_ManageUser();
        DataSet ds = UT.GetUserInfoByUserName(username);
        DataTable dts = new DataTable();
        dts = ds.Tables[0];
        // Throws if the cookie names a user with no row.
        cname = dts.Rows[0]["ManageUser_ChinaName"].ToString();
        BindMenu();
    }
    private void BindMenu()
    {
        // The ordering clause sits inside the filter string passed to GetList.
        DataSet ds = bll.GetList("Module_ParentID=0 and Module_Close=0 order by Module_OrderLevel desc");

        LeftMenu.DataSource = ds;
        LeftMenu.DataBind();
    }
    protected void LeftMenu_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        DataRowView rowView = (DataRowView)e.Item.DataItem;


        String ModuleID = Convert.ToString(rowView["Module_ID"]);
        List<oa_manage.Model.ES_Module> modlist = new List<oa_manage.Model.ES_Module>();
        System.Collections.ArrayList pagelist = new System.Collections.ArrayList();
        // Repeats the cookie and user lookup on every top-level item's bind.
        DataSet dsuser = userbll.GetUserInfoByUserName(new oa_manage.DBUtility.SetCookie().getCookie("name"));
        int userid = Convert.ToInt32(dsuser.Tables[0].Rows[0]["ManageUser_ID"].ToString());
        modlist = bll.GetModelList("Module_ParentID=" + ModuleID + " and Module_Close=0 order by Module_OrderLevel desc");
        // Walks user-to-role mappings, then each role's modules, collecting page codes without
        // duplicates across all roles.
        DataSet dsurm = urmbll.GetList("ManageUser_ID=" + dsuser.Tables[0].Rows[0]["ManageUser_ID"].ToString() + "");
        for (int i = 0; i < dsurm.Tables[0].Rows.Count; i++)
        {
            DataSet dsrmm = rmmbll.GetList("ManageRole_ID=" + dsurm.Tables[0].Rows[i]["ManageRole_ID"].ToString() + "");
            for (int j = 0; j < dsrmm.Tables[0].Rows.Count; j++)
            {
                if (!pagelist.Contains(dsrmm.Tables[0].Rows[j]["Module_PageCode"].ToString()))
                {
                    pagelist.Add(dsrmm.Tables[0].Rows[j]["Module_PageCode"].ToString());
                }

            }
        }
        // Compares trimmed child codes with the collected codes. After a removal, i-- is needed so
        // that the element that shifted into slot i is not skipped.
        for (int i = 0; i < modlist.Count; i++)
        {
            if (!pagelist.Contains(modlist[i].Module_PageCode.Trim()))
            {
                modlist.Remove(modlist[i]);
                i--;
            }

        }
        if (modlist.Count > 0)
        {
            Repeater LeftMenu_Sub = (Repeater)e.Item.FindControl("LeftMenu_Sub");
            LeftMenu_Sub.DataSource = modlist;
            LeftMenu_Sub.DataBind();
        }
        else
        {
            // Hides the whole top-level entry when none of its children are permitted.
            e.Item.Visible = false;
        }
    }
}
