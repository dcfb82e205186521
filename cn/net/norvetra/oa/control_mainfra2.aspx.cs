/*
 * Builds a per-user dashboard that lists today's pending follow-up calls and shows counts and a
 * profit figure for a period running from the 26th of one month to the 25th of the next. Every
 * data method separately looks up the numeric user ID from the session user name. Page_Load runs
 * the binders in a fixed order: GetMonthCallNum sets the mixdate and maxdate fields, and
 * GetPirceNum reads them afterwards. GetMonthRteurnNum computes its own period in locals. Grid
 * paging re-runs only the grid binding.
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
namespace cn.net.norvetra.oa
{
    public partial class control_mainfra2 : System.Web.UI.Page
    {
        /// <summary>
        /// Used by BingGrid to fetch the detail rows for today's call customers.
        /// </summary>
        oa_manage.BLL.ES_SendMailInfo bll = new oa_manage.BLL.ES_SendMailInfo();
        DataTable dt = new DataTable();
        /// <summary>
        /// Set by GetMonthCallNum; returnnum is set by GetMonthRteurnNum.
        /// </summary>
        public int callnum = 0;
        public int returnnum = 0;
        /// <summary>
        /// Period bounds as "yyyy-M-d" strings, written by GetMonthCallNum and read later by
        /// GetPirceNum.
        /// </summary>
        public string mixdate = "";
        public string maxdate = "";
        /// <summary>
        /// Set by GetPirceNum from the period that GetMonthCallNum computed.
        /// </summary>
        public int userlirun = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // All binding happens on the first request only; a paging postback rebinds through
            // modulelist_PageIndexChanging instead.
            if (!IsPostBack)
            {
                if (Session["username"] == null)
                {
                    // Redirects the enclosing frame through script. The return stops the binders,
                    // which would throw when they call ToString on the null session value.
                    Response.Write("<script>parent.location.href='../login.aspx';</script>");
                    return;
                }
                // Order matters: GetPirceNum depends on the fields set by GetMonthCallNum.
                BingGrid();
                GetMonthCallNum();
                GetMonthRteurnNum();
                GetPirceNum();
            }
        }

        public void BingGrid()
        {
           try
            {
                oa_manage.BLL.ES_ManageUser util = new oa_manage.BLL.ES_ManageUser();
                DataSet ds = util.GetUserInfoByUserName(Session["username"].ToString());
                // Takes the first matching user row. If there is none, Rows[0] throws, and the
                // catch below sends the user to the message page.
                int ManageRole_ID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
                oa_manage.BLL.ES_CustomerInformation_Call _call = new oa_manage.BLL.ES_CustomerInformation_Call();
                // Selects calls whose next date falls on today's calendar day, whose return status
                // is 0 and whose owner is this user, newest call ID first.
                DataSet dss = _call.GetList(0, "(CONVERT(varchar(10), ES_CustomerInformation_Call_NextDate,23) = CONVERT(varchar(10), '" + DateTime.Now.ToString("yyyy-MM-dd") + "',23)) and ES_CustomerInformation_Call_ReturnStatus=0 and ES_CustomerInformation_Call_UserID=" + ManageRole_ID + "", "ES_CustomerInformation_Call_ID desc");
                DataTable dtss = new DataTable();
                dtss = dss.Tables[0];
                // With no calls due today, the grid is not bound at all.
                if (dtss.Rows.Count > 0)
                {
                    string custid = "";
                    // Joins the customer IDs with commas; rows 12 and 15 give "12,15,", and the
                    // Substring below trims the trailing comma to "12,15".
                    for (int i = 0; i < dtss.Rows.Count; i++)
                    {
                        custid = custid + dtss.Rows[i]["ES_CustomerInformation_Call_CoustID"] + ",";
                    }
                    string id = custid.Substring(0, custid.Length - 1);
                    DataSet s = bll.GetListOfToday(ManageRole_ID, id);
                    dt = new DataTable();
                    dt = s.Tables[0];
                    // Adds two text columns that the loop fills with display labels derived from
                    // the numeric codes.
                    dt.Columns.Add("zhuangtai", typeof(string));
                    dt.Columns.Add("kehuleixing", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Flag values 0, 1, 2 and 4 each get their own label; 3 and every other
                        // value fall through to the last label. A DBNull flag makes
                        // Convert.ToInt32 throw, which the catch handles.
                        if (Convert.ToInt32(dt.Rows[i]["ES_SendMailInfo_Flag"]) == 0)
                        {
                            dt.Rows[i]["zhuangtai"] = "未有意向客户";
                        }
                        else if (Convert.ToInt32(dt.Rows[i]["ES_SendMailInfo_Flag"]) == 1)
                        {
                            dt.Rows[i]["zhuangtai"] = "有意向客户";
                        }
                        else if (Convert.ToInt32(dt.Rows[i]["ES_SendMailInfo_Flag"]) == 2)
                        {
                            dt.Rows[i]["zhuangtai"] = "确定合作客户";
                        }
                        else if (Convert.ToInt32(dt.Rows[i]["ES_SendMailInfo_Flag"]) == 4)
                        {
                            dt.Rows[i]["zhuangtai"] = "正在洽谈客户";
                        }
                        else
                        {
                            dt.Rows[i]["zhuangtai"] = "未合作";
                        }
                        // CompType 1 gets one label; any other value gets the other.
                        if (Convert.ToInt32(dt.Rows[i]["ES_SendMailInfo_CompType"]) == 1)
                        {
                            dt.Rows[i]["kehuleixing"] = "代理公司";
                        }
                        else
                        {
                            dt.Rows[i]["kehuleixing"] = "直接客户";
                        }
                    }
                    modulelist.DataSource = dt;
                    modulelist.DataBind();
                }
            }
            catch (Exception ae)
            {
                // Passing false lets the current request finish instead of aborting the thread.
                // The exception text goes into the query string, and z=no selects the error
                // display.
                Response.Redirect("../Message.aspx?message=" + ae.Message + "！&z=no", false);
            }
        }

        /// <summary>
        /// 本月完成意向电话绑定
        /// </summary>
        public void GetMonthCallNum()
        {
            oa_manage.BLL.ES_ManageUser util = new oa_manage.BLL.ES_ManageUser();
            DataSet ds = util.GetUserInfoByUserName(Session["username"].ToString());
            int ManageRole_ID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());

            int currentYear, currentMonth, currentday, nextmonth, upmonth; //声明变量 
            currentYear = System.Convert.ToInt32(System.DateTime.Now.Year.ToString()); //取得当前年份 
            currentMonth = System.Convert.ToInt32(System.DateTime.Now.Month.ToString()); //取得当前月份 
            currentday = System.Convert.ToInt32(System.DateTime.Now.Day.ToString()); //取得当前日期 
            // Days after the 25th belong to the period that ends next month. On the 27th of
            // December of year Y, the range is Y-12-26 to (Y+1)-1-25. On the 10th of January, it
            // is (Y-1)-12-26 to Y-1-25.
            if (currentday > 25)
            {
                nextmonth = currentMonth + 1; //取得下个月份 
                int nextyear = currentYear;
                if (nextmonth > 12)
                {
                    nextmonth = 1;
                    nextyear++;
                }
                mixdate = currentYear + "-" + currentMonth + "-26";
                maxdate = nextyear + "-" + nextmonth + "-25";
            }
            else
            {
                upmonth = currentMonth - 1; //取得上个月份 
                int upyear = currentYear;
                if (upmonth < 1)
                {
                    upmonth = 12;
                    upyear--;
                }
                mixdate = upyear + "-" + upmonth + "-26";
                maxdate = currentYear + "-" + currentMonth + "-25";
            }

            Label1.Text = mixdate + "至" + maxdate;
            oa_manage.BLL.ES_SendMailInfo sm = new oa_manage.BLL.ES_SendMailInfo();
            // The upper bound gets " 23:59:59" appended so that records from any time on the 25th
            // are counted.
            callnum = sm.GetRecordCount(" ES_SendMailInfo_AddDate Between '" + mixdate + "' and '" + maxdate + " 23:59:59' and ES_SendMailInfo_UserID=" + ManageRole_ID + "");
        }


        /// <summary>
        /// 领回的意向电话绑定
        /// </summary>
        public void GetMonthRteurnNum()
        {
            oa_manage.BLL.ES_ManageUser util = new oa_manage.BLL.ES_ManageUser();
            DataSet ds = util.GetUserInfoByUserName(Session["username"].ToString());
            int ManageRole_ID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());

            // These locals shadow the class fields, so the fields set by GetMonthCallNum stay
            // unchanged for GetPirceNum.
            string mixdate = "";
            string maxdate = "";
            string realmaxdate = "";
            int currentYear, currentMonth, currentday, nextmonth, upmonth; //声明变量 
            currentYear = System.Convert.ToInt32(System.DateTime.Now.Year.ToString()); //取得当前年份 
            currentMonth = System.Convert.ToInt32(System.DateTime.Now.Month.ToString()); //取得当前月份 
            currentday = System.Convert.ToInt32(System.DateTime.Now.Day.ToString()); //取得当前日期 
            if (currentday > 25)
            {
                nextmonth = currentMonth + 1; //取得下个月份 
                int nextyear = currentYear;
                if (nextmonth > 12)
                {
                    nextmonth = 1;
                    nextyear++;
                }
                mixdate = currentYear + "-" + currentMonth + "-26";
                // In this method, maxdate is the 26th with no time part, while realmaxdate holds
                // the 25th for display. The query below uses maxdate.
                maxdate = nextyear + "-" + nextmonth + "-26";
                realmaxdate = nextyear + "-" + nextmonth + "-25";
            }
            else
            {
                upmonth = currentMonth - 1; //取得上个月份 
                int upyear = currentYear;
                if (upmonth < 1)
                {
                    upmonth = 12;
                    upyear--;
                }
                mixdate = upyear + "-" + upmonth + "-26";
                maxdate = currentYear + "-" + currentMonth + "-26";
                realmaxdate = currentYear + "-" + currentMonth + "-25";
            }

            // Both labels show the same range, ending at the 25th.
            Label2.Text = mixdate + "至" + realmaxdate;
            Label3.Text = mixdate + "至" + realmaxdate;
            oa_manage.BLL.ES_CustomerInformation_Call cm = new oa_manage.BLL.ES_CustomerInformation_Call();
            // Counts this user's calls in the period that have return status 1.
            returnnum = cm.GetRecordCount(" ES_CustomerInformation_Call_Datetime Between '" + mixdate + "' and '" + maxdate + "' and ES_CustomerInformation_Call_UserID=" + ManageRole_ID + " and ES_CustomerInformation_Call_ReturnStatus=1 ");
        }

        /// <summary>
        /// 绑定当前客服标签价格总数
        /// </summary>
        public void GetPirceNum()
        {
            oa_manage.BLL.ES_ManageUser util = new oa_manage.BLL.ES_ManageUser();
            DataSet ds = util.GetUserInfoByUserName(Session["username"].ToString());
            int ManageRole_ID = int.Parse(ds.Tables[0].Rows[0]["ManageUser_ID"].ToString());
            getuserprice gp = new getuserprice();
            // Reads the class fields, so it gives the intended period only when GetMonthCallNum
            // has already run; otherwise they still hold their initial values.
            userlirun = gp.GetUserPriceInfo(mixdate, maxdate, ManageRole_ID);
        }
        protected void modulelist_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }
        protected void modulelist_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Sets the new page before re-querying, because BingGrid rebuilds the data source from
            // scratch on every call.
            modulelist.PageIndex = e.NewPageIndex;
            BingGrid();
        }

    }
}
