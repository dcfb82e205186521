using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;


public partial class managecp_GetRegTypeJosn : System.Web.UI.Page
{
    /// <summary>
    /// Helper that makes the HTTP calls in UpdateStateFlage; the login, follow-up and status
    /// requests all go through it.
    /// </summary>
    GetUrlCookie getcook = new GetUrlCookie();
    /// <summary>
    /// Passed to every getcook.GetHtml call so cookies set by the login post are available to the
    /// later requests of the same flow; GetPage does not receive it.
    /// </summary>
    System.Net.CookieContainer container = new System.Net.CookieContainer();//储存Cookie对象

    oa_manage.BLL.ES_ManageUser userbll = new oa_manage.BLL.ES_ManageUser();
    /// <summary>
    /// Scratch table that each handler reassigns to its DataSet's first table; a new page object is
    /// created per request, so nothing carries over between requests.
    /// </summary>
    DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers run only on the initial request; a postback writes nothing from here.
        if (!IsPostBack)
        {
            // The type strings are all different, so at most one handler runs, and an unknown or
            // missing type runs none. In the branches below, Convert.ToInt32 turns a missing
            // parameter into 0 and throws FormatException on non-numeric text.
            string type = Request.QueryString["type"];
            if (type == "reg")
            {
                BindRegTypeInfo();
            }
            if (type == "regcon")
            {
                int id = Convert.ToInt32(Request.QueryString["id"]);
                BindRegContInfo(id);
            }
            if (type == "gongzuori")
            {
                int id = Convert.ToInt32(Request.QueryString["id"]);
                BindSpeedRegInfo(id);
            }
            if (type == "feiyong")
            {
                int id = Convert.ToInt32(Request.QueryString["id"]);
                GetRegPriceInfo(id);
            }
            if (type == "leixing")
            {
                int id = Convert.ToInt32(Request.QueryString["id"]);
                GetSoftInfo(id);
            }
            if (type == "geisoft")
            {
                string sernum = Request.QueryString["num"];

                int userid = Convert.ToInt32(Request.QueryString["userid"]);

                // A userid of 0 picks the lookup without a user. Any other value only acts as a
                // switch: it is replaced by the ManageUser_ID of the user named in
                // Session["username"], which must be set or ToString throws.
                if (userid == 0)
                {
                    GetSoftInfoBySernumOnTijiao(sernum);
                }
                else
                {
                    DataSet usermodel = userbll.GetUserInfoByUserName(Session["username"].ToString());//获取当前登录的信息

                    userid = int.Parse(usermodel.Tables[0].Rows[0]["ManageUser_ID"].ToString());

                    GetSoftInfoBySernum(userid, sernum);
                }

               
            }
            if (type == "hetong")
            {
                int id = Convert.ToInt32(Request.QueryString["id"]);
                GetcompctSortName(id);
            }
            if (type == "getnewdate")
            {
                // weeking is the number of working days to count forward from starday.
                int weeking = Convert.ToInt32(Request.QueryString["weeking"]);
                string starday = Request.QueryString["starday"];
                GetWeekday(weeking, starday);
            }
            if (type == "getweeking")
            {
                int speedid = Convert.ToInt32(Request.QueryString["id"]);
                GetSpeedWeeking(speedid);
            }
            if (type == "upstate")
            {
                string sernum = Request.QueryString["sernum"];
                UpdateStateFlage(sernum);
            }
            if (type == "getprice")
            {
                int softid = Convert.ToInt32(Request.QueryString["softid"]);
                GetPrice(softid);
            }
            if (type == "deltmimg")
            {
                int imgid = Convert.ToInt32(Request.QueryString["imgid"]);
                DelImgFile(imgid);

            }
            if (type == "getperform")
            {
                int userid = Convert.ToInt32(Request.QueryString["userid"]);
                int typeid = Convert.ToInt32(Request.QueryString["typeid"]);
                GetPerformanceInfo(userid, typeid);
            }
            if (type == "getcompnum")
            {
                int userid = Convert.ToInt32(Request.QueryString["userid"]);

                GetCompformanceInfo(userid);
            }
            if (type == "getcompbyid")
            {
                int userid = Convert.ToInt32(Request.QueryString["userid"]);
                int compid = Convert.ToInt32(Request.QueryString["compid"]);
                GetCompByID(userid,compid);
            } 
        }
    }
    //删除图片
    public void DelImgFile(int imgid)
    {
        // The caller gets a bare digit rather than JSON: 1 when the business layer reports the
        // delete succeeded, otherwise 0.
        int st = 0; 
        oa_manage.BLL.ES_ShangBiao_ReciveFile shanbll = new oa_manage.BLL.ES_ShangBiao_ReciveFile();

        bool flagde = shanbll.DelImgFile(imgid);
        if (flagde)
        {
            st = 1;
        }
        Response.Write(st);
    }
    //绑定登记类型信息
    public void BindRegTypeInfo()
    {
        oa_manage.BLL.ES_RegType sermodel = new oa_manage.BLL.ES_RegType();

        oa_manage.Model.ES_RegType model = new oa_manage.Model.ES_RegType();
        // All registration types, unfiltered; the first table becomes a JSON array.
        DataSet ds = sermodel.GetAllList();
        dt = new DataTable();
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }

    //绑定登记内容信息
    public void BindRegContInfo(int regtype)
    {
        oa_manage.BLL.ES_RegCont sermodel = new oa_manage.BLL.ES_RegCont();

        oa_manage.Model.ES_RegCont model = new oa_manage.Model.ES_RegCont();
        // The filter is passed as where-clause text; regtype 3 yields " ES_RegCont_RegType =3".
        DataSet ds = sermodel.GetList(" ES_RegCont_RegType =" + regtype + "");
        dt = new DataTable();
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }

    //绑定工作日信息
    public void BindSpeedRegInfo(int contype)
    {
        oa_manage.BLL.ES_SpeedReg sermodel = new oa_manage.BLL.ES_SpeedReg();
        oa_manage.Model.ES_SpeedReg model = new oa_manage.Model.ES_SpeedReg();
        // Besides matching the content type, only rows whose SpeedReg_DelFlag equals 1 are
        // returned.
        DataSet ds = sermodel.GetListByid(" SpeedReg_RegContType =" + contype + " and SpeedReg_DelFlag=1");

        dt = new DataTable();
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }
    //根据软件类型获取费用
    public void GetRegPriceInfo(int sppedid)
    {
        oa_manage.BLL.ES_RegCont sermodel = new oa_manage.BLL.ES_RegCont();
        oa_manage.Model.ES_RegCont model = new oa_manage.Model.ES_RegCont();
        // Selects registration content rows by their own id; the parameter name notwithstanding,
        // it is compared with ES_RegCont_ID.
        DataSet ds = sermodel.GetList(" ES_RegCont_ID =" + sppedid + "");

        dt = new DataTable();
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }

    //获取软件信息
    public void GetSoftInfo(int softid)
    {
        oa_manage.BLL.ES_Company_Reginfo bllcomp = new oa_manage.BLL.ES_Company_Reginfo();

        DataSet ds = bllcomp.GetModelByid(softid);
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }

    //根据流水号查询合同
    public void GetSoftInfoBySernum(int userid, string sernum)
    {
        oa_manage.BLL.ES_Company_Reginfo bllcomp = new oa_manage.BLL.ES_Company_Reginfo();

        // The user id read from the session is passed along with the serial number; the branch for
        // userid 0 uses GetSoftInfoBySernumOnTijiao instead.
        DataSet ds = bllcomp.GetSoftInfoBySernum(userid, sernum);
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }

    public void GetSoftInfoBySernumOnTijiao(string sernum)
    {
        oa_manage.BLL.ES_Company_Reginfo bllcomp = new oa_manage.BLL.ES_Company_Reginfo();

        // Same serialization as GetSoftInfoBySernum, but the lookup receives only the serial
        // number.
        DataSet ds = bllcomp.GetSoftInfoBySernumOnTijiao(sernum);
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }

    //获取客户类型名称
    public void GetcompctSortName(int compid)
    {
        oa_manage.BLL.ES_System_Company sercomp = new oa_manage.BLL.ES_System_Company();
        // Company rows matching the id; the JSON carries whatever columns GetListByid returns.
        DataSet ds = sercomp.GetListByid(" Company_ID=" + compid + "");
        dt = ds.Tables[0];
        string json = oa_manage.DBUtility.DateToJosn.DateTableToJson(dt);
        Response.Write(json);
    }

    //根据工作时间获取到期时间
    public void GetWeekday(int weeking, string starday)
    {
        oa_manage.BLL.ES_LegalHolidays bllleal = new oa_manage.BLL.ES_LegalHolidays();
        // starday must parse under the server culture, or Convert.ToDateTime throws
        // FormatException.
        DateTime oldda = Convert.ToDateTime(starday);
        // Stays empty when weeking is 0 or negative, so the reply then carries an empty newdd.
        string newdate = "";
        // a is the day offset from the start day and grows by one per pass, so each pass examines
        // the next calendar day.
        int a = 1;
        // weeking is re-read on every pass, so raising it inside the loop extends the walk by one
        // day for each date found in the holiday table. Example: start day D, weeking 3, D+2
        // listed: passes check D+1, D+2 (weeking becomes 4), D+3 and D+4, and D+4 is returned.
        // Weekends count as working days unless the table lists them.
        for (int i = 0; i < weeking; i++)
        {
            newdate = oldda.AddDays(a).ToString("yyyy-MM-dd");
            int s = bllleal.GetRecordCountByDate(newdate);
            if (s > 0)
            {
                weeking = weeking + 1;
            }
            a++;
        }
        Response.Write("[{\"newdd\":\"" + newdate + "\"}]");
    }
    //获取工作时间
    public void GetSpeedWeeking(int speedid)
    {
        oa_manage.BLL.ES_SpeedReg sermodel = new oa_manage.BLL.ES_SpeedReg();
        DataSet ds = sermodel.GetListByid(" s.SpeedReg_ID=" + speedid + "");
        dt = ds.Tables[0];
        // Only the first row's SpeedReg_Remark is returned; an id with no row makes Rows[0] throw.
        Response.Write("[{\"weeking\":\"" + dt.Rows[0]["SpeedReg_Remark"] + "\"}]");
    }

    //获取价格信息
    public void GetPrice(int softid)
    {
        oa_manage.BLL.ES_Company_Payinfo bllpay = new oa_manage.BLL.ES_Company_Payinfo();

        oa_manage.Model.ES_Company_Payinfo modelpay = new oa_manage.Model.ES_Company_Payinfo();
        DataSet dspay = bllpay.GetDsByCompid(softid);
        dt = dspay.Tables[0];
        // With no payment row, nothing is written and the caller receives an empty body.
        if (dt.Rows.Count > 0)
        {
            string allprice, starprice, starpricedate, endprice, endpricedate, strjson;
            // Convert.ToInt32 rounds a value that has a fraction to the nearest integer instead of
            // dropping the fraction.
            allprice = System.Convert.ToInt32(dt.Rows[0]["ES_Reginfo_TotalPrice"]).ToString();
            // 无 is the placeholder kept for any zero amount or empty date.
            starprice = "无";
            starpricedate = "无";
            endprice = "无";
            endpricedate = "无";
            // A DBNull amount makes Convert.ToInt32 throw, and nothing here catches it.
            if (System.Convert.ToInt32(dt.Rows[0]["ES_Payinfo_PrepaidNum"]) != 0)
            {
                int i = System.Convert.ToInt32(dt.Rows[0]["ES_Payinfo_PrepaidNum"]);
                starprice = i.ToString();
            }
            // The empty-string test also catches DBNull, because DBNull.ToString() returns an
            // empty string.
            if (dt.Rows[0]["ES_Payinfo_PrepaidDate"].ToString() != "")
            {
                DateTime date = System.Convert.ToDateTime(dt.Rows[0]["ES_Payinfo_PrepaidDate"]);
                starpricedate = date.ToString("yyyy-MM-dd");
            }
            if (System.Convert.ToInt32(dt.Rows[0]["ES_Payinfo_FinishNum"]) != 0)
            {
                int i = System.Convert.ToInt32(dt.Rows[0]["ES_Payinfo_FinishNum"]);
                endprice = i.ToString();
            }
            if (dt.Rows[0]["ES_Payinfo_FinishDate"].ToString() != "")
            {
                DateTime date = System.Convert.ToDateTime(dt.Rows[0]["ES_Payinfo_FinishDate"]);
                endpricedate = date.ToString("yyyy-MM-dd");
            }


            // Example: total 1200, prepaid 500 with a date, finish 0 give
            // [{"allprice":"1200","starprice":"500","starpricedate":"yyyy-MM-dd","endprice":"无","endpricedate":"无"}].
            strjson = "[{\"allprice\":\"" + allprice + "\",\"starprice\":\"" + starprice + "\",\"starpricedate\":\"" + starpricedate + "\"" +
               ",\"endprice\":\"" + endprice + "\",\"endpricedate\":\"" + endpricedate + "\"}]";

            Response.Write(strjson);
        }
    }

    //更新状态
    public void UpdateStateFlage(string sernum)
    {

        // Any exception in the flow, including Substring throwing when an expected marker is
        // missing from a page, ends in the unknown-error JSON.
        try
        {
            // st is the code saved through UpdateStateFlag and str the text returned; each branch
            // below sets them before the save.
            int st = 0;
            string str = "";

            oa_manage.Model.ES_Company_Reginfo modelreg = new oa_manage.Model.ES_Company_Reginfo();
            oa_manage.BLL.ES_Company_Reginfo regbll = new oa_manage.BLL.ES_Company_Reginfo();
            DataSet ds = regbll.GetCompInfoBySernum(sernum);

            // A serial number with no record writes nothing and makes no remote request.
            if (ds.Tables[0].Rows.Count > 0)
            {
                string name = ds.Tables[0].Rows[0]["ES_Reginfo_GetUserName"].ToString();//获取名称
                string pwd = ds.Tables[0].Rows[0]["ES_Reginfo_GetPwd"].ToString();//获取密码

                string postpaht = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + "user/login.do";//登陆页面

                // Login form data built from the name and password stored on the record.
                string passdata = "loginId=" + name + "&password=" + pwd + "";//登陆数据
                // The login must come first: the container it fills is what the follow-up post and
                // the status query rely on.
                string returnhtml = getcook.GetHtml(postpaht, passdata, container);//获取返回的页面

                // Takes the text between the first <div> and the </form> tag, which is where the
                // login reply's message is read from; 5 is the length of "<div>".
                string errhtml = returnhtml.Substring(returnhtml.IndexOf("<div>") + 5, returnhtml.IndexOf("</form>") - returnhtml.IndexOf("<div>") - 5);

                // After removing <br/> tags and newlines, any text other than this fixed failure
                // message counts as a successful login.
                if (errhtml.Trim().Replace("<br/>", "").Replace("\n", "") != "用户名或密码不正确，请重新登录")
                {
                    string posthtm = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + "user/loginsucc.do";//首页面
                    // The login name is URL-encoded as GB2312 for the follow-up post, while the
                    // serial number below is encoded with the server's default encoding.
                    string encoding = System.Web.HttpUtility.UrlEncode(name, System.Text.Encoding.GetEncoding("GB2312"));
                    string postDatas = "msg=&ID=" + encoding + "";
                    // The reply is ignored; the call only moves the remote session forward before
                    // the status query.
                    getcook.GetHtml(posthtm, postDatas, container);

                    System.Text.StringBuilder sbHtml = new System.Text.StringBuilder();
                    //查询数据
                    string pathweb1 = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + @"cmswebuser/getStatus.do?flownumber=" + System.Web.HttpUtility.UrlEncode(sernum, System.Text.Encoding.Default);

                    string returnhtmlwb = getcook.GetHtml(pathweb1, container);
                    // Reads the page title; 7 is the length of "<title>".
                    string strss1 = returnhtmlwb.Substring(returnhtmlwb.IndexOf("<title>") + 7,
                returnhtmlwb.LastIndexOf("</title>") - returnhtmlwb.IndexOf("<title>") - 7);

                    // A title equal to this fixed string is treated as the serial number not being
                    // found, and is stored as code 9.
                    if (strss1 == "中国版权保护中心")
                    {
                        st = 9;
                        str = "流水号错误!";
                    }
                    else
                    {

                        // Only the first table on the page is searched, up to but not including
                        // its closing tag.
                        int startnew = returnhtmlwb.IndexOf("<table");
                        int endnew = returnhtmlwb.IndexOf("</table>");

                        string strss = returnhtmlwb.Substring(startnew, endnew - startnew);

                        string RegexString = "<td[^>]*>(?<Title>.*?)</td>";

                        // With RightToLeft, matches come back from the last cell to the first, so
                        // index 2 below is the third cell counting from the end. With only one or
                        // two cells, that index throws and the catch reports an unknown error.
                        ArrayList GetValues = GetRegValue(strss, RegexString, "Title", true);
                        if (GetValues.Count > 0)
                        {
                            // Known stage texts map to codes 1 through 6 in the order listed. Any
                            // other text leaves st at 0 but is still returned as the message.
                            str = GetValues[2].ToString().Trim();
                            if (str == "受理登记")
                            {
                                st = 1;
                            }
                            if (str == "财务核费")
                            {
                                st = 2;
                            }
                            if (str == "受理通知")
                            {
                                st = 3;
                            }
                            if (str == "审查")
                            {
                                st = 4;

                            }
                            if (str == "领导审批")
                            {
                                st = 5;
                            }
                            if (str == "制证发证")
                            {
                                st = 6;
                            }
                        }
                        else
                        {
                            // A table with no cells is stored as code 0 with the not-accepted
                            // message.
                            st = 0;
                            str = "未受理！";
                        }
                    }
                }
                else
                {
                    // Code 8 marks a login the remote site rejected.
                    st = 8;
                    str = "密码错误！";
                }


                // The flag is saved for every outcome, including codes 0, 8 and 9, so a rejected
                // login or a wrong serial number replaces the previously stored state.
                bool flage = regbll.UpdateStateFlag(sernum, st);
                if (flage)
                {
                    Response.Write("[{\"stateflag\":\"" + str + "\"}]");
                }
                else
                {
                    Response.Write("[{\"stateflag\":\"更新状态失败！\"}]");
                }


                // A final request to the logged-in page, made after the JSON is written and
                // without the cookie container; its content is discarded.
                string outAddress = System.Configuration.ConfigurationManager.AppSettings["CopyrightApplySite"] + "user/loginsucc.do";
                GetPage(outAddress, "gb2312");

            }
        }
        catch (Exception)
        {

            Response.Write("[{\"stateflag\":\"未知错误！\"}]");
        }

    }



    //获取网站源代码
    private string GetPage(string url, string pagecodeing)
    {
        // Plain GET without cookies; the body is decoded with the named encoding, and the using
        // blocks dispose the response and the reader.
        System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
        using (System.Net.HttpWebResponse webResponse = (System.Net.HttpWebResponse)webRequest.GetResponse())
        using (System.IO.StreamReader sr = new System.IO.StreamReader(webResponse.GetResponseStream(), System.Text.Encoding.GetEncoding(pagecodeing)))
        {
            return sr.ReadToEnd();
        }
    }

    /// <summary>
    /// 循环得到对象信息
    /// </summary>
    /// <param name="HtmlCode">HTML</param>
    /// <param name="RegexString">分组</param>
    /// <param name="GroupKey">键</param>
    /// <param name="RightToLeft">RightToLeft</param>
    public ArrayList GetRegValue(string HtmlCode, string RegexString, string GroupKey, bool RightToLeft)
    {
        // Collects the named group's value from each match in match order. With RightToLeft set,
        // that order runs from the end of HtmlCode back to the start, so cells a, b, c give [c, b,
        // a]. No match gives an empty list.
        ArrayList reslist = new ArrayList();
        System.Text.RegularExpressions.MatchCollection mc;
        System.Text.RegularExpressions.Regex r;
        if (RightToLeft)
        {
            r = new System.Text.RegularExpressions.Regex(RegexString, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.RightToLeft);
        }
        else
        {
            r = new System.Text.RegularExpressions.Regex(RegexString, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        }
        mc = r.Matches(HtmlCode);
        string[] restr = new string[mc.Count];
        for (int i = 0; i < mc.Count; i++)
        {
            restr[i] = mc[i].Groups[GroupKey].Value;
            reslist.Add(restr[i]);
        }
        return reslist;
    }

    #region 智能审批业绩
    //获取年度业绩
    public void GetPerformanceInfo(int userid, int type)
    {

        // sbBody gathers the year labels, sbfoot the whole JSON object, and sface the per-year
        // totals used for type 3.
        System.Text.StringBuilder sbBody = new System.Text.StringBuilder();
        System.Text.StringBuilder sbfoot = new System.Text.StringBuilder();
        string sface = "";
        sbfoot.Append("{");
        oa_manage.Model.ES_Performance modelper = new oa_manage.Model.ES_Performance();

        oa_manage.BLL.ES_Performance bllper = new oa_manage.BLL.ES_Performance();
        // An empty filter lists every performance year; no rows makes the reply just {}.
        DataSet ds = bllper.GetListByYear("");
        dt = ds.Tables[0];

        if (dt.Rows.Count > 0)
        {
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                sbBody.Append("\"" + dt.Rows[j]["ES_Performance_Year"].ToString() + "年\"");
                // A comma goes after every label except the last, keeping the array well formed.
                if (j < dt.Rows.Count - 1)
                {
                    sbBody.Append(",");
                }


                string stprice = "";
                string stryear = dt.Rows[j]["ES_Performance_Year"].ToString() + "";

                oa_manage.BLL.ES_Performance bllper1 = new oa_manage.BLL.ES_Performance();
                DataSet ds1 = new DataSet();
                // Type 3 emits one GetCountByYear value per year under yearpricesum and no
                // per-year arrays. Other types emit a month-by-month array per year, keyed by the
                // bare year.
                if (type == 3)
                {
                    int zcount = bllper1.GetCountByYear(Convert.ToInt32(stryear), userid);
                    sface += zcount.ToString();

                    if (j < dt.Rows.Count - 1)
                    {
                        sface += ",";
                    }
                }
                else
                {
                    ds1 = bllper1.GetList(" ES_Performance_Year=" + stryear + " and ES_Performance_UserID=" + userid + " order by ES_Performance_Month asc");
                    // listmonth supplies months 1 to 12, so each year's array has one slot per
                    // month in calendar order.
                    List<int> listmonth = this.listmonth(); DataTable dt1 = ds1.Tables[0];

                    // A year with no rows for this user produces an empty array for that year.
                    if (dt1.Rows.Count > 0)
                    {
                        for (int i = 0; i < listmonth.Count; i++)
                        {

                            // Scans the user's rows for the current month and appends the first
                            // match: ES_Performance_Amount for type 1, ES_Performance_PackNum
                            // otherwise. A month without a row adds nothing between its commas, so
                            // rows for months 1 and 3 only give "a1,,a3,,,,,,,,,".
                            for (int k = 0; k < dt1.Rows.Count; k++)
                            {

                                int num = Convert.ToInt32(dt1.Rows[k]["ES_Performance_Month"]);
                                int b = listmonth[i];
                                if (num == b)
                                {
                                    if (type == 1)
                                    {
                                        stprice += dt1.Rows[k]["ES_Performance_Amount"].ToString();
                                        break;
                                    }
                                    else
                                    {
                                        stprice += dt1.Rows[k]["ES_Performance_PackNum"].ToString();
                                        break;
                                    }
                                }
                                else
                                {
                                    stprice += "";
                                }
                            }

                            if (i < listmonth.Count - 1)
                            {
                                stprice += ",";
                            }
                        }
                    }

                    // The trailing comma is valid because yearcount is appended after the loop.
                    // Example result: {"Y1":[...],"Y2":[...],"yearcount":["Y1年","Y2年"]}.
                    sbfoot.Append("\"" + stryear + "\":[" + stprice + "],");
                }
            }
            if (type == 3)
            {
                sbfoot.Append("\"yearpricesum\":[" + sface + "],");
            }
            sbfoot.Append("\"yearcount\":[" + sbBody + "]");
        }
        sbfoot.Append("}");
        Response.Write(sbfoot);
    }
    #endregion

    //获取公司的数量及年限
    public void GetCompformanceInfo(int userid)
    {
        System.Text.StringBuilder sbBody = new System.Text.StringBuilder();
        System.Text.StringBuilder sbcompname = new System.Text.StringBuilder();
        System.Text.StringBuilder pfoot = new System.Text.StringBuilder();
        // 0 goes in the second argument of GetRegDisYear, the position where GetCompByID passes a
        // company id.
        int type = 0;
        pfoot.Append("{");
        oa_manage.BLL.ES_Company_Reginfo compinfor = new oa_manage.BLL.ES_Company_Reginfo();

        DataSet dsdisyear = compinfor.GetRegDisYear(userid, type);
        DataTable dtdisyear = dsdisyear.Tables[0];
        if (dtdisyear.Rows.Count > 0)
        {
            for (int j = 0; j < dtdisyear.Rows.Count; j++)
            {
                sbBody.Append("\"" + dtdisyear.Rows[j]["disyear"].ToString() + "年\"");
                if (j < dtdisyear.Rows.Count - 1)
                {
                    sbBody.Append(",");
                }
            }
            pfoot.Append("\"yearcount\":[" + sbBody + "],");
        }

        // Companies tied to this user; their row order sets the column order of each year's count
        // array.
        DataSet dscomp = compinfor.GetCompDisName(" ManageUser_ID=" + userid + "");
        DataTable dtcomp = dscomp.Tables[0];
        if (dtcomp.Rows.Count > 0)
        {
            for (int i = 0; i < dtcomp.Rows.Count; i++)
            {
                sbcompname.Append("\"" + dtcomp.Rows[i]["Company_Name"].ToString() + "\"");
                if (i < dtcomp.Rows.Count - 1)
                {
                    sbcompname.Append(",");
                }
            }
            pfoot.Append("\"compname\":[" + sbcompname + "],");
        }


        // For each year, runs one GetRecordCount per company, filtered by company id and the year
        // of ES_Reginfo_SubDate. Two years and three companies therefore make six queries and give
        // two arrays of three counts, keyed by the year plus 年.
        for (int k = 0; k < dtdisyear.Rows.Count; k++)
        {
            System.Text.StringBuilder sbstr = new System.Text.StringBuilder();
            for (int i = 0; i < dtcomp.Rows.Count; i++)
            {

                int str = compinfor.GetRecordCount(" ES_Payinfo_CustomID=" + dtcomp.Rows[i]["Company_ID"] + " and  datename (year,ES_Reginfo_SubDate)=" + dtdisyear.Rows[k]["disyear"] + "");
                sbstr.Append("" + str + "");
                if (i < dtcomp.Rows.Count - 1)
                {
                    sbstr.Append(",");
                }
            }

            pfoot.Append("\"" + dtdisyear.Rows[k]["disyear"] + "年\":[" + sbstr + "]");
            if (k < dtdisyear.Rows.Count - 1)
            {
                pfoot.Append(",");
            }
        }
        pfoot.Append("}");
        Response.Write(pfoot);
    }

    //根据id获取数据
    public void GetCompByID(int newuserid,int compid)
    {
        System.Text.StringBuilder sbBody = new System.Text.StringBuilder();
        System.Text.StringBuilder sbstr = new System.Text.StringBuilder();
        System.Text.StringBuilder pfoot = new System.Text.StringBuilder();
        pfoot.Append("{");
        oa_manage.BLL.ES_Company_Reginfo compinfor = new oa_manage.BLL.ES_Company_Reginfo();

        // Years come from GetRegDisYear with the company id in the second argument.
        DataSet dsdisyear = compinfor.GetRegDisYear(newuserid, compid);
        DataTable dtdisyear = dsdisyear.Tables[0];
        if (dtdisyear.Rows.Count > 0)
        {
            for (int j = 0; j < dtdisyear.Rows.Count; j++)
            {
                sbBody.Append("\"" + dtdisyear.Rows[j]["disyear"].ToString() + "年\"");
                if (j < dtdisyear.Rows.Count - 1)
                {
                    sbBody.Append(",");
                }
            }
            pfoot.Append("\"yearcount\":[" + sbBody + "],");
        }

        List<int> listmnoth = this.listmonth();
        // Each year gets 12 counts, one per month, filtered by company, year, month of
        // ES_Reginfo_SubDate and user id; three years therefore make 36 queries. Keys carry the 年
        // suffix, unlike the bare year keys in GetPerformanceInfo.
        for (int k = 0; k < dtdisyear.Rows.Count; k++)
        {
            System.Text.StringBuilder sbstr1 = new System.Text.StringBuilder();
             
            for (int j = 0; j < listmnoth.Count; j++)
            {
               
               
                    int str = compinfor.GetRecordCount(" ES_Payinfo_CustomID=" + compid + " and  datename (year,ES_Reginfo_SubDate)=" + dtdisyear.Rows[k]["disyear"] + " and  datename (MONTH,ES_Reginfo_SubDate)=" + listmnoth[j] + " and ES_Reginfo_ManageUser_ID=" + newuserid + "");
                    sbstr1.Append("" + str + "");
                    if (j < listmnoth.Count - 1)
                    {
                        sbstr1.Append(",");
                    }
                }

            pfoot.Append("\"" + dtdisyear.Rows[k]["disyear"] + "年\":[" + sbstr1 + "]");
            if (k < dtdisyear.Rows.Count - 1)
            {
                pfoot.Append(",");
            }
            
        }
        pfoot.Append("}");
       
        Response.Write(pfoot);
    }

    //月份
    public List<int> listmonth()
    {
        // Builds a fresh list of 1 through 12 on each call; the leading zeros are ordinary decimal
        // int literals.
        List<int> list = new List<int>();
        list.Add(01);
        list.Add(02);
        list.Add(03);
        list.Add(04);
        list.Add(05);
        list.Add(06);
        list.Add(07);
        list.Add(08);
        list.Add(09);
        list.Add(10);
        list.Add(11);
        list.Add(12);
        return list;
    }
}
