/*
 * Answers small script requests with a plain 1 or 0 in the response body. The "type" query value
 * chooses the action: "uprew" changes the follow-up flag of one registration, and "upmoney"
 * changes its payment flag and carries the change to the payment and bank records. Both actions
 * read the registration id from the "rewid" value.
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
using System.Web.Script.Serialization;
using System.Data.SqlClient;

public partial class systemmanage_GetAllInfoJosn : System.Web.UI.Page
{
    DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postback or not; without a session the caller gets the login
        // script instead of a flag.
        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            return;
        }

        String type = Convert.ToString(Request.QueryString["type"]);
        // Any other type value, or none, writes nothing.
        if (type == "uprew")
        {
            UpRewtypeByregid();
        }
        if (type == "upmoney")
        {
            UpMoneytypeByregid();
        }
    }
    /// <summary>
    /// 跟进类型
    /// </summary>
    public void UpRewtypeByregid()
    {
        int flag = 0;
        ES_Company_Reginfo bll = new ES_Company_Reginfo();
        // A missing rewid converts to 0.
        int regid = Convert.ToInt32(Request.QueryString["rewid"]);
        bool isflag = bll.UpdateRewFlag(regid);
        if (isflag)
        {
            flag = 1;
        }
        Response.Write(flag);
    }
    /// <summary>
    /// 将交款类型改变
    /// </summary>
    public void UpMoneytypeByregid()
    {
        int flag = 0;
        ES_Company_Reginfo bll = new ES_Company_Reginfo();
        int regid = Convert.ToInt32(Request.QueryString["rewid"]);
        // The steps below run whatever isflag is, and the flag written at the end reflects only
        // this first update.
        bool isflag = bll.UpdateMoneyFlag(regid);
        oa_manage.Model.ES_Company_Reginfo regmodel = new oa_manage.Model.ES_Company_Reginfo();
        regmodel = bll.GetModel(regid);
        ES_Company_Payinfo paybll = new ES_Company_Payinfo();
        // Payment records are matched by the registration's serial number, read from the model
        // loaded just above.
        paybll.UpdatePayinfoMoneyFlag(regmodel.ES_Reginfo_SerialNum);
        ES_PlayMoney_Bank_RegInfo_Maping playbank = new ES_PlayMoney_Bank_RegInfo_Maping();
        // Each bank entry mapped to this registration is updated by its id before all of the
        // registration's mappings are deleted; the updates must come first while the mapping rows
        // still exist.
        DataSet bkds = playbank.GetBinkIDbyRegid(regid);
        dt = new DataTable();
        dt = bkds.Tables[0];
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            ES_PlayMoney_Bank playbkbll = new ES_PlayMoney_Bank();
            playbkbll.UpdateRewidByRegid(Convert.ToInt32(dt.Rows[i]["ES_PlayMoney_Bank_RegInfo_BinkID"]));
        }
        ES_PlayMoney_Bank_RegInfo_Maping delbank = new ES_PlayMoney_Bank_RegInfo_Maping();
        delbank.DeleteBySoftid(regid);
        if (isflag)
        {
            flag = 1;
        }
        Response.Write(flag);
    }

}
