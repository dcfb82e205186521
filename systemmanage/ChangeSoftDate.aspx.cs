/*
 * Edits the two dates and the reviser of one registration record chosen by the sernum query value.
 * On first load Bind copies the record's details into public strings, puts the SpeedReg_Remark
 * value into txt_gongzuori and the record id into txt_compid, and looks up the name of any
 * existing reviser. BindUserName then fills ddl_name with users of type 1. Two separate submits
 * follow: btn_ok_Click sends the dates from txt_subdate and txt_cardate to UpdateDateBySernum, and
 * btn_userok_Click sends the selected user and the current time to UpdateRevUserFlag. Both read
 * sernum again from the query string and redirect to Message.aspx with a yes or no flag.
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
using Model = oa_manage.Model;

public class systemmanage_ChangeSoftDate : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.TextBox txt_subdate;

    protected global::System.Web.UI.WebControls.TextBox txt_compid;

    protected global::System.Web.UI.WebControls.TextBox txt_cardate;

    protected global::System.Web.UI.WebControls.Button btn_ok;

    protected global::System.Web.UI.WebControls.Button btn_cannel;

    protected global::System.Web.UI.WebControls.DropDownList ddl_name;

    protected global::System.Web.UI.WebControls.TextBox TextBox2;

    protected global::System.Web.UI.WebControls.Button btn_userok;

    protected global::System.Web.UI.WebControls.Button Button4;

    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_gongzuori;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    BLL.ES_ManageUser userbll = new BLL.ES_ManageUser();
    BLL.ES_Company_Reginfo bll = new BLL.ES_Company_Reginfo();
    /// <summary>
    /// Bind sets all of these, olduname only when the record has a reviser id; on postbacks they
    /// are empty again.
    /// </summary>
    public string yewuname = "";
    public string dailiname = "";
    public string compname = "";
    public string softname = "";
    public string sername = "";
    public string vername = "";
    public string zhengshuhao = "";
    public string gongzuori = "";
    public string subdate = "";
    public string cardate = "";
    public string olduname = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, so these attributes are rendered each time. Setting the HTML
        // readonly attribute rather than the ReadOnly property still lets the browser's value post
        // back into txt_cardate.Text. A false result from checktxt or checkuser cancels the
        // submit.
        this.txt_cardate.Attributes["readonly"] = "true";
        this.btn_ok.Attributes.Add("onclick","return checktxt();");
        this.btn_userok.Attributes.Add("onclick", "return checkuser();");
        if (!IsPostBack)
        {
            if (Session["username"] == null)
            {
                Response.Write("<script>parent.location.href='../login.aspx';</script>");
                return;
            }
            // Without sernum neither Bind nor BindUserName runs.
            if (Request.QueryString["sernum"] != null)//合同号
            {
                string sernum = Request.QueryString["sernum"].ToString();
                Bind(sernum);
                BindUserName();
            }
        }
    }
    /// <summary>
    /// Lists only users returned for type id 1. The first item's value "0" is the no-selection
    /// marker that btn_userok_Click tests.
    /// </summary>
    public void BindUserName()
    {
        Model.ES_ManageUser model = new Model.ES_ManageUser();
        DataSet ds = userbll.GetUserNamebytypeid(1);
        this.ddl_name.Items.Clear();
        this.ddl_name.Items.Add(new ListItem("请选择材料人员", "0"));//默认项
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            string userid = dr["ManageUser_ID"].ToString().Trim();
            string username = dr["ManageUser_ChinaName"].ToString().Trim();
            this.ddl_name.Items.Add(new ListItem(username, userid));
        }
    }
    /// <summary>
    /// Reads only row 0 of the first table; an empty result leaves every field empty and the
    /// controls unset.
    /// </summary>
    public void Bind(string sernum)
    {
        DataSet ds = bll.GetReginoInfoBySel("","", sernum);
        if (ds.Tables[0].Rows.Count > 0)
        {
            yewuname = ds.Tables[0].Rows[0]["ManageUser_ChinaName"].ToString();
            dailiname = ds.Tables[0].Rows[0]["Company_Name"].ToString();
            sername = ds.Tables[0].Rows[0]["ES_Reginfo_SerialNum"].ToString();
            zhengshuhao = ds.Tables[0].Rows[0]["ES_Reginfo_CertificateNo"].ToString();
            compname = ds.Tables[0].Rows[0]["ES_Reginfo_CompName"].ToString();
            softname = ds.Tables[0].Rows[0]["ES_Reginfo_SoftName"].ToString();
            vername = ds.Tables[0].Rows[0]["ES_Reginfo_Version"].ToString();
            gongzuori = ds.Tables[0].Rows[0]["SpeedReg_Name"].ToString();
            // Both dates are formatted as year-month-day with zero padding and the time dropped.
            // Convert.ToDateTime throws on DBNull, so both dates must be stored.
            subdate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_SubDate"]).ToString("yyyy-MM-dd");
            cardate = Convert.ToDateTime(ds.Tables[0].Rows[0]["ES_Reginfo_CerDate"]).ToString("yyyy-MM-dd");
            this.txt_gongzuori.Value = ds.Tables[0].Rows[0]["SpeedReg_Remark"].ToString();
            this.txt_compid.Text = ds.Tables[0].Rows[0]["ES_Reginfo_ID"].ToString();
            // DBNull.ToString() is empty, so a record with no reviser leaves olduname empty;
            // otherwise the id is resolved to ManageUser_ChinaName through GetModel.
            if (ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"].ToString() != "")
            {
                int reviuserid = Convert.ToInt32(ds.Tables[0].Rows[0]["ES_Reginfo_ReviseUserID"]);
                // This local instance hides the userbll field of the same name.
                BLL.ES_ManageUser userbll = new BLL.ES_ManageUser();
                Model.ES_ManageUser usermode = new Model.ES_ManageUser();
                usermode = userbll.GetModel(reviuserid);
                olduname = usermode.ManageUser_ChinaName;
            }
        }
    }
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        // The postback goes to the same URL, query string included, so sernum must still be
        // present here.
        string sernum = Request.QueryString["sernum"].ToString();

        string subdate = this.txt_subdate.Text;
        string cardate = this.txt_cardate.Text;
        // Only emptiness is checked; the date text goes to UpdateDateBySernum as typed.
        if (subdate == "")
        {
            Response.Write("<script>alert('提交日期不能为空，请重新输入！');</script>");
            return;
        }
        if (cardate == "")
        {
            Response.Write("<script>alert('出证日期不能为空，请重新输入！');</script>");
            return;
        }
        BLL.ES_Company_Reginfo bll = new BLL.ES_Company_Reginfo();  
        bool flag = bll.UpdateDateBySernum(sernum,subdate,cardate);
        if (flag)
        {
            Response.Redirect("../Message.aspx?message=成功更新日期!&z=yes&oldurl=genggai", false);
        }
        else
        {
            Response.Redirect("../Message.aspx?message=更新日期失败!&z=no&oldurl=genggai", false);
        }
    }
    protected void btn_cannel_Click(object sender, EventArgs e)
    {
        Response.Redirect("DelegateInfo.aspx");
    }
    /// <summary>
    /// Changes the reviser independently of the dates above. It does not read txt_subdate or
    /// txt_cardate.
    /// </summary>
    protected void btn_userok_Click(object sender, EventArgs e)
    {
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }
        string sernum = Request.QueryString["sernum"].ToString();

        // Example: the first item "0" gives userid 0 and the alert below; an item with value "7"
        // records user 7 as reviser.
        int userid = Convert.ToInt32(this.ddl_name.SelectedValue);
        if (userid != 0)
        {
            BLL.ES_Company_Reginfo bll = new BLL.ES_Company_Reginfo();
            // The time stored with the reviser is the server's local DateTime.Now.
            bool flag = bll.UpdateRevUserFlag(sernum,userid,DateTime.Now);
            if (flag)
            {
                Response.Redirect("../Message.aspx?message=更新修改人员成功!&z=yes&oldurl=genggai", false);
            }
            else
            {
                Response.Redirect("../Message.aspx?message=更新修改人员失败!&z=no&oldurl=genggai", false);
            }
        }
        else
        {
            Response.Write("<script>alert('没有选择修改人员，请重新选择！');</script>");
        }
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
