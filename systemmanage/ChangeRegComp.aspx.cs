/*
 * Lets a logged-in user move one registration record, found by the sernum query value, to a
 * different agent company. On first load Page_Load checks the session and calls Bind, which copies
 * the record's display fields into public strings and stores its ES_Reginfo_ID in txt_compid. Bind
 * then calls BindUserName, which fills ddl_compinfo with the companies GetListByUserID returns for
 * the record's ES_Reginfo_ManageUser_ID. On submit, btn_ok_Click reads the chosen company id and
 * the stored record id back from those two controls and passes them to UpdateSoftCompID. It then
 * redirects to Message.aspx with a yes or no flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using oa_manage.BLL;
using oa_manage.Model;
using System.Data.SqlClient;
using System.Web.Security;
using System.Resources;
using BLL = oa_manage.BLL;

public class systemmanage_ChangeRegComp : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_compinfo;

    protected global::System.Web.UI.WebControls.TextBox txt_compid;

    protected global::System.Web.UI.WebControls.Button btn_ok;

    protected global::System.Web.UI.WebControls.Button btn_cannel;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Bind sets yewuname, dailiname, sername, compname, softname and vername on first load; on a
    /// postback every one of these is an empty string again because a new page object handles each
    /// request.
    /// </summary>
    public string yewuname = "";
    public string dailiname = "";
    public string compname = "";
    public string softname = "";
    public string sername = "";
    public string vername = "";
    public string gongzuori = "";
    public string guanfei = "";
    public string allmoney = "";
    public string zhengshuhao = "";
    public string regtype = "";
    public string guanfeikai = "";
    public string dakuanxin = "";
    /// <summary>
    /// Used by Bind; btn_ok_Click declares a local instance of the same type that hides this field.
    /// </summary>
    BLL.ES_Company_Reginfo bll = new BLL.ES_Company_Reginfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET checks the session and binds; on postbacks ddl_compinfo's items and
        // txt_compid's text come back from the controls' view state.
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                // Sends the parent frame to the login page by script; the return skips binding,
                // but the page still renders.
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            if (Request.QueryString["sernum"] != null)//合同号
            {
                string sernum = Request.QueryString["sernum"].ToString();
                Bind(sernum);
            }
        }
    }
    /// <summary>
    /// Only row 0 of the first table is read; when nothing matches, the strings stay empty and
    /// neither the dropdown nor txt_compid is set.
    /// </summary>
    public void Bind(string sernum)
    {
        DataSet ds = bll.GetReginoInfoBySel("","", sernum);
        if (ds.Tables[0].Rows.Count > 0)
        {
            yewuname = ds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
            dailiname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
            sername = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            compname = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            // Convert.ToInt32 throws on DBNull, so the record must have a managing user id for the
            // page to load.
            BindUserName(Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ManageUser_ID"]));
            // The record id is kept in a control so that it survives to the postback that
            // btn_ok_Click handles.
            this.txt_compid.Text = ds.Tables[0].Rows[0]["ES_Reginfo_ID"].ToString();
        }
    }
    /// <summary>
    /// Clears the list before adding, so calling this again does not duplicate entries. The first
    /// item has an empty value, which btn_ok_Click treats as no selection.
    /// </summary>
    public void BindUserName(int userid)
    {
        BLL.ES_Company comp = new BLL.ES_Company();
        DataSet ds = comp.GetListByUserID(userid);
        this.ddl_compinfo.Items.Clear();
        this.ddl_compinfo.Items.Add(new ListItem("请选择代理公司名称", ""));//默认项
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            // The value is Company_ID and the shown text is Company_Name, both trimmed.
            string userid1 = dr["Company_ID"].ToString().Trim();
            string username = dr["Company_Name"].ToString().Trim();
            this.ddl_compinfo.Items.Add(new ListItem(username, userid1));
        }
    }
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        int compid;
        // Example: the first item's value "" fails TryParse, so an alert is shown and nothing is
        // updated; an item with value "12" gives compid 12.
        if (!int.TryParse(this.ddl_compinfo.SelectedValue, out compid))
        {
            Response.Write("<script>alert('请选择代理公司名称');</script>");
            return;
        }
        // Throws FormatException if txt_compid is empty, as it is when Bind found no record.
        int softid=Convert.ToInt32(this.txt_compid.Text);

        BLL.ES_Company_Reginfo bll = new BLL.ES_Company_Reginfo();
        bool flag = bll.UpdateSoftCompID(softid,compid);
 
        if (flag)
        {
            // Passing false lets the request finish instead of aborting the thread; z carries yes
            // or no to match the update result.
            Response.Redirect("../Message.aspx?message=成功更改代理公司!&z=yes&oldurl=genggai", false);
        }
        else
        {
            Response.Redirect("../Message.aspx?message=更改代理公司失败!&z=no&oldurl=genggai", false);
        }
    }

    protected void btn_cannel_Click(object sender, EventArgs e)
    {
        Response.Redirect("DelegateInfo.aspx");
    }

    protected new global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
