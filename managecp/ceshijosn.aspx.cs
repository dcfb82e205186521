/*
 * Builds chart data as hand-assembled JSON-style text and writes it directly to the HTTP response.
 * Each method reads rows from business-layer classes and builds a "yearcount" array of year
 * labels. It then adds one or more numeric series, fetching one count from the data layer per
 * year, company, user or month. Every list is joined by adding a comma after each item except the
 * last. On the first request, Page_Load calls GetCompByID. The other methods produce other shapes
 * in the same way.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Collections.Generic;
using oa_manage.BLL;

public partial class managecp_ceshijosn : System.Web.UI.Page
{
    UserModelRole umr = new UserModelRole();
    /// <summary>
    /// Only GetPerformanceInfo assigns this field. The other methods declare a local dt that hides
    /// it, so no data passes between methods through it.
    /// </summary>
    private DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {

        // The text is written only on the initial request; a postback writes nothing from here.
        if (!IsPostBack)
        {
            // The text goes into the response during load, ahead of the page's own rendered
            // output.
            GetCompByID();
        }

    }
    //业绩信息
    public void GetPerformanceInfo()
    {
        // Both values are fixed. oldtype 3 selects the yearly-sum branch, so the monthly-list
        // branch below does not run with these values.
        int userid = 2;
        int oldtype = 3;
        // strshow1 collects year labels, strshow2 holds the whole object, and strshow3 holds the
        // yearly sums as plain text.
        StringBuilder strshow1 = new StringBuilder();
        StringBuilder strshow2 = new StringBuilder();
        string strshow3 = "";
        strshow2.Append("{");
        ES_Performance p = new ES_Performance();
        DataSet ds = p.GetListByYear("");
        dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A row with year value Y gives the label "Y年".
                strshow1.Append("\"" + dt.Rows[i]["ES_Performance_Year"].ToString() + "年\"");
                // The comma is added only between items: with 3 rows, commas follow indexes 0 and
                // 1 but not 2, giving "a","b","c".
                if (i < dt.Rows.Count - 1)
                {
                    strshow1.Append(",");
                }
                string amount = "";
                string year = "" + dt.Rows[i]["ES_Performance_Year"].ToString() + "";
                ES_Performance pbytype = new ES_Performance();
                DataSet dsbytype = new DataSet();
                if (oldtype == 3)
                {
                    // One sum per year, appended in label order, so "yearpricesum" and "yearcount"
                    // line up by index.
                    int yearprice = pbytype.GetCountByYear(Convert.ToInt32(year), userid);
                    strshow3 += yearprice.ToString();
                    if (i < dt.Rows.Count - 1)
                    {
                        strshow3 += ",";
                    }
                }
                else
                {
                    // The filter is built by concatenation. Rows come in descending month order,
                    // so the latest month's value is listed first.
                    dsbytype = pbytype.GetList(" ES_Performance_Year=" + year + " and ES_Performance_UserID=" + userid + " order by ES_Performance_Month desc");
                    DataTable dtbytype = new DataTable();
                    dtbytype = dsbytype.Tables[0];
                    if (dtbytype.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtbytype.Rows.Count; j++)
                        {
                            // oldtype 1 lists the amount column; any other value except 3 lists
                            // the pack-number column.
                            if (oldtype == 1)
                            {
                                amount += dtbytype.Rows[j]["ES_Performance_Amount"].ToString();
                            }
                            else
                            {
                                amount += dtbytype.Rows[j]["ES_Performance_PackNum"].ToString();
                            }
                            if (j < dtbytype.Rows.Count - 1)
                            {
                                amount += ",";
                            }
                        }
                    }
                    // Each year key ends with a comma. "yearcount" is always appended after it
                    // inside the same block, so the object still closes after a value.
                    strshow2.Append("\"" + year + "\":[" + amount + "],");
                }
            }
            // For oldtype 3 the result is {"yearpricesum":[s1,s2],"yearcount":["Y1年","Y2年"]}. With
            // no year rows, only "{}" is written.
            if (oldtype == 3)
            {
                strshow2.Append("\"yearpricesum\":[" + strshow3 + "],");
            }
            strshow2.Append("\"yearcount\":[" + strshow1 + "]");
        }
        strshow2.Append("}");
        Response.Write(strshow2);

    }
    //各年客户情况
    public void GetCompCountByYear()
    {
        // Zero is passed both as the user id and as the second argument of GetRegDisYear.
        int userid = 0;
        int disflag = 0;
        StringBuilder strshow1 = new StringBuilder();
        StringBuilder strshow5 = new StringBuilder();
        StringBuilder strshow = new StringBuilder();
        strshow.Append("{");
        ES_Company_Reginfo p = new ES_Company_Reginfo();
        DataSet ds = p.GetRegDisYear(userid, disflag);
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strshow1.Append("\"" + dt.Rows[i]["disyear"].ToString() + "年\"");
                if (i < dt.Rows.Count - 1)
                {
                    strshow1.Append(",");
                }
            }
            // "yearcount" ends with a comma because more keys follow. If there are no year rows,
            // the key is left out.
            strshow.Append("\"yearcount\":[" + strshow1 + "],");
        }
        // The company list uses the fixed filter ManageUser_ID=2, whatever userid holds.
        DataSet dsn = p.GetCompDisName(" ManageUser_ID=2");
        DataTable dtn = dsn.Tables[0];
        if (dtn.Rows.Count > 0)
        {
            for (int i = 0; i < dtn.Rows.Count; i++)
            {
                strshow5.Append("\"" + dtn.Rows[i]["Company_Name"].ToString() + "\"");
                if (i < dtn.Rows.Count - 1)
                {
                    strshow5.Append(",");
                }
            }
            strshow.Append("\"compname\":[" + strshow5 + "],");
        }
        // For each year, this builds one array with one count per company, in the same order as
        // "compname". There is one GetRecordCount call per year-company pair: 3 years and 10
        // companies make 30 calls.
        for (int i = 0; i < dt.Rows.Count; i++)
        {

            StringBuilder strshow3 = new StringBuilder();
            for (int un = 0; un < dtn.Rows.Count; un++)
            {
                int countyear = p.GetRecordCount(" ES_Payinfo_CustomID=" + dtn.Rows[un]["Company_ID"] + " and  datename (year,ES_Reginfo_SubDate)=" + dt.Rows[i]["disyear"] + "");
                strshow3.Append("" + countyear + "");
                if (un < dtn.Rows.Count - 1)
                {
                    strshow3.Append(",");
                }
            }
            // Keys are year labels like "Y年", matching the entries in "yearcount". If there are no
            // companies, each year gets "[]".
            strshow.Append("\"" + dt.Rows[i]["disyear"] + "年\":[" + strshow3 + "]");
            if (i < dt.Rows.Count - 1)
            {
                strshow.Append(",");
            }

        }
        strshow.Append("}");
        Response.Write(strshow);

    }
    //各年客户数
    public void GetCompCountByUserid()
    {
        StringBuilder strshow1 = new StringBuilder();
        StringBuilder strshow5 = new StringBuilder();
        StringBuilder strshow = new StringBuilder();
        strshow.Append("{");
        // This method swaps the roles used above: the outer loop runs over users and the inner
        // loop over years.
        ES_Performance p = new ES_Performance();
        DataSet ds = p.GetListByYear("");
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strshow1.Append("\"" + dt.Rows[i]["ES_Performance_Year"].ToString() + "年\"");
                if (i < dt.Rows.Count - 1)
                {
                    strshow1.Append(",");
                }
            }
            strshow.Append("\"yearcount\":[" + strshow1 + "],");
        }
        // Each row carries an ES_Performance_UserID, which is resolved to a display name through
        // ES_ManageUser.
        DataSet dsn = p.GetListByUserid("");
        DataTable dtn = dsn.Tables[0];
        if (dtn.Rows.Count > 0)
        {
            for (int i = 0; i < dtn.Rows.Count; i++)
            {
                ES_ManageUser pm = new ES_ManageUser();
                oa_manage.Model.ES_ManageUser mm = new oa_manage.Model.ES_ManageUser();
                mm = pm.GetModel(Convert.ToInt32(dtn.Rows[i]["ES_Performance_UserID"]));
                strshow5.Append("\"" + mm.ManageUser_ChinaName + "\"");
                if (i < dtn.Rows.Count - 1)
                {
                    strshow5.Append(",");
                }
            }
            strshow.Append("\"username\":[" + strshow5 + "],");
        }
        // The user model is looked up again here because its name is the key for this user's
        // array.
        for (int j = 0; j < dtn.Rows.Count; j++)
        {
            ES_ManageUser pm = new ES_ManageUser();
            oa_manage.Model.ES_ManageUser mm = new oa_manage.Model.ES_ManageUser();
            mm = pm.GetModel(Convert.ToInt32(dtn.Rows[j]["ES_Performance_UserID"]));
            StringBuilder strshow3 = new StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // One count per year, in "yearcount" order, for the current user.
                int countyear = p.GetCountByYear(Convert.ToInt32(Convert.ToInt32(dt.Rows[i]["ES_Performance_Year"])), Convert.ToInt32(dtn.Rows[j]["ES_Performance_UserID"]));
                strshow3.Append("" + countyear + "");
                if (i < dt.Rows.Count - 1)
                {
                    strshow3.Append(",");
                }
            }
            // Two users with the same display name would produce duplicate keys in the text.
            strshow.Append("\"" + mm.ManageUser_ChinaName + "\":[" + strshow3 + "]");
            if (j < dtn.Rows.Count - 1)
            {
                strshow.Append(",");
            }

        }
        strshow.Append("}");
        Response.Write(strshow);

    }
    //各年度业绩求和
    public void GetCompCountByYear(int type)
    {
        StringBuilder strshow1 = new StringBuilder();
        StringBuilder strshow2 = new StringBuilder();
        StringBuilder strshow = new StringBuilder();
        strshow.Append("{");
        ES_Performance p = new ES_Performance();
        DataSet ds = p.GetListByYear("");
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strshow1.Append("\"" + dt.Rows[i]["ES_Performance_Year"].ToString() + "年\"");
                if (i < dt.Rows.Count - 1)
                {
                    strshow1.Append(",");
                }
                // type 1 sums with GetCountByYear, and type 2 uses GetCountByPackNum. Any other
                // value leaves "yearsum" as "[]" while "yearcount" is still filled.
                if (type == 1)
                {
                    int countyear = p.GetCountByYear(Convert.ToInt32(Convert.ToInt32(dt.Rows[i]["ES_Performance_Year"])), 0);
                    strshow2.Append("" + countyear + "");
                    if (i < dt.Rows.Count - 1)
                    {
                        strshow2.Append(",");
                    }
                }
                if (type == 2)
                {
                    int countyear = p.GetCountByPackNum(Convert.ToInt32(Convert.ToInt32(dt.Rows[i]["ES_Performance_Year"])), 0);
                    strshow2.Append("" + countyear + "");
                    if (i < dt.Rows.Count - 1)
                    {
                        strshow2.Append(",");
                    }
                }
            }
            // The result looks like {"yearcount":["Y1年","Y2年"],"yearsum":[n1,n2]}.
            strshow.Append("\"yearcount\":[" + strshow1 + "],\"yearsum\":[" + strshow2 + "]");
        }
        strshow.Append("}");
        Response.Write(strshow);

    }
    //客户信息
    public void GetCompByID()
    {
        // Fixed user and company ids; both feed the filters below.
        int userid = 2;
        int compid = 393;
        StringBuilder strshow1 = new StringBuilder();
        StringBuilder strshow2 = new StringBuilder();
        StringBuilder strshow = new StringBuilder();
        strshow.Append("{");
        ES_Company_Reginfo p = new ES_Company_Reginfo();
        // compid is passed here as the second argument, in the place where the other methods pass
        // a flag.
        DataSet ds = p.GetRegDisYear(userid, compid);
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strshow1.Append("\"" + dt.Rows[i]["disyear"].ToString() + "年\"");
                if (i < dt.Rows.Count - 1)
                {
                    strshow1.Append(",");
                }
            }
            strshow.Append("\"yearcount\":[" + strshow1 + "],");
        }
        // Supplies months 1 to 12, so each year's array always has 12 entries, with index 0 being
        // month 1.
        List<int> listm = listmonth();
        for (int i = 0; i < dt.Rows.Count; i++)
        {

            StringBuilder strshow3 = new StringBuilder();
            for (int un = 0; un < listm.Count; un++)
            {
                // Counts records for this company, year and month, limited to userid. A year with
                // 12 months makes 12 calls, so 2 years make 24.
                int countyear = p.GetRecordCount(" ES_Payinfo_CustomID=" + compid + " and  datename (year,ES_Reginfo_SubDate)=" + dt.Rows[i]["disyear"] + " and  datename (MONTH,ES_Reginfo_SubDate)=" + listm[un] + " and ES_Reginfo_ManageUser_ID="+userid+"");
                strshow3.Append("" + countyear + "");
                if (un < listm.Count - 1)
                {
                    strshow3.Append(",");
                }
            }
            // Result shape: {"yearcount":["Y年"],"Y年":[c1,...,c12]}.
            strshow.Append("\"" + dt.Rows[i]["disyear"] + "年\":[" + strshow3 + "]");
            if (i < dt.Rows.Count - 1)
            {
                strshow.Append(",");
            }

        }
        strshow.Append("}");
        Response.Write(strshow);

    }
    //获得月份
    public List<int> listmonth()
    {
        // A new list is built on each call, so a caller can change it without affecting other
        // callers.
        List<int> month = new List<int>();
        month.Add(1);
        month.Add(2);
        month.Add(3);
        month.Add(4);
        month.Add(5);
        month.Add(6);
        month.Add(7);
        month.Add(8);
        month.Add(9);
        month.Add(10);
        month.Add(11);
        month.Add(12);
        return month;
    }
    //各年客户情况
    public void GetCompformanceInfo(int userid)
    {
        StringBuilder strshow1 = new StringBuilder();
        StringBuilder strshow5 = new StringBuilder();
        StringBuilder strshow = new StringBuilder();
        int disflag = 0;
        strshow.Append("{");
        ES_Company_Reginfo p = new ES_Company_Reginfo();
        DataSet ds = p.GetRegDisYear(userid, disflag);
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strshow1.Append("\"" + dt.Rows[i]["disyear"].ToString() + "年\"");
                if (i < dt.Rows.Count - 1)
                {
                    strshow1.Append(",");
                }
            }
            strshow.Append("\"yearcount\":[" + strshow1 + "],");
        }
        // userid is concatenated into the filter, so the companies listed are those matching
        // ManageUser_ID equal to that value.
        DataSet dsn = p.GetCompDisName(" ManageUser_ID=" + userid + "");
        DataTable dtn = dsn.Tables[0];
        if (dtn.Rows.Count > 0)
        {
            for (int i = 0; i < dtn.Rows.Count; i++)
            {
                strshow5.Append("\"" + dtn.Rows[i]["Company_Name"].ToString() + "\"");
                if (i < dtn.Rows.Count - 1)
                {
                    strshow5.Append(",");
                }
            }
            strshow.Append("\"compname\":[" + strshow5 + "],");
        }
        for (int i = 0; i < dt.Rows.Count; i++)
        {

            StringBuilder strshow3 = new StringBuilder();
            for (int un = 0; un < dtn.Rows.Count; un++)
            {
                // The counts do not filter on userid; they are limited only by company id and
                // year.
                int countyear = p.GetRecordCount(" ES_Payinfo_CustomID=" + dtn.Rows[un]["Company_ID"] + " and  datename (year,ES_Reginfo_SubDate)=" + dt.Rows[i]["disyear"] + "");
                strshow3.Append("" + countyear + "");
                if (un < dtn.Rows.Count - 1)
                {
                    strshow3.Append(",");
                }
            }
            strshow.Append("\"" + dt.Rows[i]["disyear"] + "年\":[" + strshow3 + "]");
            if (i < dt.Rows.Count - 1)
            {
                strshow.Append(",");
            }

        }
        strshow.Append("}");
        Response.Write(strshow);

    }
}
