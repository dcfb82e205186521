/*
 * Maintenance routines that rewrite stored records through the oa_manage business classes.
 * Page_Load sends visitors without a session username to the login page and, on the first
 * non-postback request, renumbers every company. Button1_Click rewrites finish times for a fixed
 * range of payment records. No handler here calls upsysdate, GetWeekday or utf8_gb2312.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;


public partial class ceshi : System.Web.UI.Page
{
    /// <summary>
    /// Shared by Button1_Click and UpCompRecord, and each replaces it with its own query result.
    /// </summary>
    DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["username"] == null)
        {
            Response.Write("<script>parent.location.href='../login.aspx';</script>");
            // Response.End stops the request, so the renumbering below never runs for a visitor
            // without a session.
            Response.End();
        }
        if (!IsPostBack)
        {
            UpCompRecord();
            
        }
    }
    /// <summary> 
    /// 更新时间日期 
    /// </summary> 
    public void upsysdate()
    {
        oa_manage.Model.ES_Company_Reginfo comreginfomodel = new oa_manage.Model.ES_Company_Reginfo();
        oa_manage.BLL.ES_Company_Reginfo bllreginfo = new oa_manage.BLL.ES_Company_Reginfo();
        // Covers IDs 14280 through 14316 inclusive, which is 37 records.
        for (int i=14280;i <14317;i++ )
        {
            // The one-second pause gives each record a different time of day.
            System.Threading.Thread.Sleep(1000);
            DateTime datatime;
            datatime=new DateTime();
            datatime = DateTime.Now;
            string tmenow = datatime.ToString("HH:mm:ss");
            comreginfomodel = bllreginfo.GetModel(i);
            string refunddate = Convert.ToDateTime(comreginfomodel.ES_Reginfo_SubDate).ToString("yyyy-MM-dd");
            // Keeps the date part of the record's SubDate but replaces its time with the current
            // one, e.g. that day followed by "14:03:07".
            string regreginfo = refunddate + " " + tmenow;

            bllreginfo.UpdateSystemDtime(i, regreginfo);
        }
       Label1.Text="更新完毕";
    }

    /// <summary> 
    /// 计算跳过法定假日后的日期 
    /// </summary>
    public void GetWeekday(int weeking, string starday)
    {
        oa_manage.BLL.ES_LegalHolidays bllleg = new oa_manage.BLL.ES_LegalHolidays();
        DateTime datastar = Convert.ToDateTime(starday);
        string mouthreginfo = "";
        int infoday = 1;
        // weeking grows by one for each holiday found, so holidays are not counted. For a start
        // day D and weeking 2 where D+1 is a holiday, the loop runs three times and writes D+3.
        for (int i = 0; i < weeking; i++)
        {
            mouthreginfo = datastar.AddDays(infoday).ToString("yyyy-MM-dd");
            int countmonth = bllleg.GetRecordCountByDate(mouthreginfo);
            if (countmonth > 0)
            {
                weeking = weeking + 1;
            }
            infoday = infoday + 1;
        }

        Response.Write(mouthreginfo);


    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        oa_manage.BLL.ES_Company_Payinfo bllcompayreginfo = new oa_manage.BLL.ES_Company_Payinfo();
        // Selects payment IDs 1295 through 1300.
        DataSet payinfoset = bllcompayreginfo.GetList(" ES_Payinfo_ID>1294 and ES_Payinfo_ID<1301");
        dt = payinfoset.Tables[0];
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (dt.Rows[i]["ES_Payinfo_FinishDate"].ToString() != "")
            {
                // The two-second pause gives each updated row a distinct time.
                System.Threading.Thread.Sleep(2000);
                DateTime datatime = DateTime.Now;
                int nowhour = datatime.Hour;
                int nowminute = datatime.Minute;
                int nowsecond = datatime.Second;
                // The parts are not zero-padded, so for example nine o'clock five minutes three
                // seconds becomes "9:5:3".
                string nowtime = nowhour + ":" + nowminute + ":" + nowsecond;
                string finishdate = Convert.ToDateTime(dt.Rows[i]["ES_Payinfo_FinishDate"]).ToString("yyyy-MM-dd") + " " + nowtime;
                int es_payinfo_id = Convert.ToInt32(dt.Rows[i]["ES_Payinfo_ID"]);
                bllcompayreginfo.UpdateFindate(finishdate, es_payinfo_id);
            }
        }

        Label1.Text = "更新完毕";

    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string lastMsg = "alert('您已经测试过，不允许再次提交！');window.location.href='login.aspx';";
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "myscript", lastMsg, true);
    }


    public static string utf8_gb2312(string text)
    {
        System.Text.Encoding utf8 = System.Text.Encoding.GetEncoding("utf-8");
        System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("gb2312");
        byte[] temp = utf8.GetBytes(text);
        // Characters that GB2312 cannot represent are replaced by the encoding's fallback
        // character during the conversion.
        temp = System.Text.Encoding.Convert(utf8, gb2312, temp);
        return gb2312.GetString(temp);
    }

    /// <summary> 
    /// 修改公司记录 
    /// </summary> 
    public void UpCompRecord()
    {
        oa_manage.BLL.ES_Company bllcomp = new oa_manage.BLL.ES_Company();
        // Sorting by Company_ID ascending makes the new sequence follow ID order.
        DataSet reginfoset = bllcomp.GetList(0,"","Company_ID asc");
        dt = new DataTable(); 
        dt = reginfoset.Tables[0];

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int companyid = Convert.ToInt32(dt.Rows[i]["Company_ID"]);
            // Each company receives its position plus one, so the first row gets 1, the second 2,
            // and so on.
            bllcomp.UpCompRecord(i+1,companyid);
        }

    }
}
