/*
 * Lists bank transfers for a date and account type in the key_list repeater, after the usual
 * session and permission guard. For each transfer it fills string columns for display: the amount,
 * the formatted date, the input count, the amount not yet allocated and a used-up label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using oa_manage.BLL;

public partial class financemanage_FinanceSelectBinkInfo : System.Web.UI.Page
{
    private DataTable dt = new DataTable();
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
            int maxflag = umr.GetPermissionsValue(oa_manage.DBUtility.StringHelper.GetScriptName, Session["username"].ToString());
            if (maxflag == 0)
            {
                Response.Write("<script language=javascript>alert('没有权限查看本页面！！！');</script>");
                Response.Write("<script>parent.location.href='../index.aspx';</script>");
                return;
            }
            this.BindBinkInfo();
        }

    }

    /// <summary>
    /// 银行转款查询
    /// </summary>
    public void BindBinkInfo()
    {

        //转款日期
        string ub_binkdate = Request.QueryString["binkdate"];
        //账号类别
        int udl_acctype = Convert.ToInt32(Request.QueryString["acctype"]);
        //实例化BLL层对象
        oa_manage.BLL.ES_PlayMoney_Bank bll = new oa_manage.BLL.ES_PlayMoney_Bank();
        // A missing acctype parses to 0 through Convert.ToInt32; the search passes an empty first
        // argument and a fixed 2 along with the date and type.
        oa_manage.Model.ES_PlayMoney_Bank mod = new oa_manage.Model.ES_PlayMoney_Bank();
        //调用FIND 查询方法
        DataSet ds = bll.FindByInfo("", ub_binkdate,2,udl_acctype);
        dt = new DataTable();
        dt = ds.Tables[0];
        // These added string columns hold the formatted values the repeater binds to.
        dt.Columns.Add("moneyinfo", typeof(string));
        dt.Columns.Add("binkdate", typeof(string));
        dt.Columns.Add("binkflag", typeof(string));
        dt.Columns.Add("checkflag", typeof(string));
        dt.Columns.Add("liumoney", typeof(string));
        dt.Columns.Add("binkcount", typeof(string));
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            dt.Rows[i]["moneyinfo"] = Convert.ToInt32(dt.Rows[i]["ES_PlayMoney_BankNum"]).ToString();
            //转款日期格式
            dt.Rows[i]["binkdate"] = Convert.ToDateTime(dt.Rows[i]["ES_PlayMoney_BankDate"]).ToString("yyyy-MM-dd");
            dt.Rows[i]["binkcount"] = dt.Rows[i]["ES_PlayMoney_BankInputCount"].ToString().Trim();
            //转款金额与已经分配的金额
            int zmoney = 0;
            int fmoney = 0;
            // Remaining amount = bank amount minus the sum of UseValue over this transfer's
            // mapping rows, e.g. 5000 with uses of 1200 and 800 leaves 3000; each row costs one
            // extra query.
            int bankid = Convert.ToInt32(dt.Rows[i]["ES_PlayMoney_BankID"]);
            oa_manage.BLL.ES_PlayMoney_Bank_RegInfo_Maping bankregbll = new oa_manage.BLL.ES_PlayMoney_Bank_RegInfo_Maping();
            DataSet moneyds = bankregbll.GetBinkAndRegInfo(bankid);
            DataTable moneydt = new DataTable();
            moneydt = moneyds.Tables[0];
            for (int j = 0; j < moneydt.Rows.Count; j++)
            {
                fmoney += Convert.ToInt32(moneydt.Rows[j]["ES_PlayMoney_Bank_RegInfo_UseValue"]);
            }
            zmoney = Convert.ToInt32(dt.Rows[i]["ES_PlayMoney_BankNum"]) - fmoney;
            dt.Rows[i]["liumoney"] = zmoney.ToString();
            // Flag 0 labels the transfer as not fully used and leaves checkflag empty; any other
            // value labels it used up and sets checkflag to disabled.
            if (dt.Rows[i]["ES_PlayMoney_BankFlag"].ToString().Trim() == "0")
            {
                dt.Rows[i]["binkflag"] = "未使用完";

            }
            else
            {
                dt.Rows[i]["binkflag"] = "已使用完";
                dt.Rows[i]["checkflag"] = "disabled";
            }
        }
        key_list.DataSource = dt;
        key_list.DataBind();
    }
   
    protected void key_list_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

    }
}
