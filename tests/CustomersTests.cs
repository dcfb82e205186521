/*
 * Drives the web application end to end through a logged-in Site client and checks the results
 * directly in the database through Db. The tests cover customer companies and their review, revise
 * requests, the prospect pool, customer calls, the dashboard and the work statistics. Each test
 * names its data with a random Tag so it can share a database with other runs; most also create a
 * fresh salesperson with NewUser and log in as that user. Forms are posted the way a browser
 * would: Fields scrapes the rendered values and Submit overrides a few before posting back. Two
 * tests also post one user's page as a second user to check that records stay with their owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Customer companies (managecp), the prospect pool (customerinfo), the user's customers and calls (sendmail), the dashboard.</summary>
    public class CustomersTests
    {
        /// <summary>
        /// "c" plus the first 8 hex digits of a new GUID, giving a 9-character name that keeps test
        /// rows apart across runs.
        /// </summary>
        private static string Tag() { return "c" + Guid.NewGuid().ToString("N").Substring(0, 8); }
        /// <summary>
        /// Local date as yyyy-MM-dd, the form the date text boxes take below.
        /// </summary>
        private static string Today { get { return DateTime.Now.ToString("yyyy-MM-dd"); } }

        /// <summary>A new salesperson (group 0) with the admin's role; logs in as name / pw.</summary>
        private static int NewUser(string name)
        {
            // Add returns the new user's ID, which the role mapping and later queries rely on.
            int id = new oa_manage.BLL.ES_ManageUser().Add(new oa_manage.Model.ES_ManageUser { ManageUser_UserName = name, ManageUser_Password = "pw",
                ManageUser_ChinaName = "业务" + name, ManageUser_GroupID = 0, ManageUser_Type = 0, ManageUser_Status = 0, ManageUser_Num = 0 });
            // Maps the user to role 1, which gives the salesperson the admin's role.
            Db.Execute("insert into ES_Manage_User_Role_Maping (ManageUser_ID,ManageRole_ID) values (" + id + ",1)");
            return id;
        }

        private static int AddCompany(int user, string name, int reorder)
        {
            // Inserts directly, skipping the page, with Company_Delflag 1 and Company_verifyType
            // 0; the company list test expects that starting state to change only for verified
            // rows.
            Db.Execute("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag,Company_Type,Company_verifyType,Company_AddTime,Company_Reorder,Company_Scanning) values ('"
                + name + "'," + user + ",1,0,0,now()," + reorder + ",'')");
            // Names built from Tag are unique, so the highest ID with this name is the row just
            // inserted.
            return Convert.ToInt32(Db.Scalar("select max(Company_ID) from ES_Company where Company_Name='" + name + "'"));
        }

        /// <summary>The form's fields as a browser would post them (text boxes, text areas, selected options; no buttons).</summary>
        private static Dictionary<string, string> Fields(string page)
        {
            var d = new Dictionary<string, string>();
            // Takes inputs that are not submit, file or button types and whose names do not start
            // with "__". A missing value attribute gives an empty string, because the failed
            // match's group is empty.
            foreach (Match m in Regex.Matches(page, "<input (?![^>]*type=\"(?:submit|file|button)\")[^>]*name=\"(?!__)([^\"]+)\"[^>]*>"))
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>\\s*(.*?)</textarea>", RegexOptions.Singleline))
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            // Disabled selects are left out, as a browser would not post them.
            foreach (Match m in Regex.Matches(page, "<select(?![^>]*disabled)[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // The selected option is matched with selected before value, the attribute order
                // this regex requires; if no option is selected, the first option's value is used.
                Match o = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                d[m.Groups[1].Value] = (o.Success ? o : Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\"")).Groups[1].Value;
            }
            return d;
        }

        private static string Submit(Site site, string url, Dictionary<string, string> changes, string page = null)
        {
            // A caller may pass a page fetched earlier, even one fetched by another user, and post
            // that form instead of a fresh one.
            page = page ?? site.Get(url);
            var fields = Fields(page);
            foreach (var c in changes) fields[c.Key] = c.Value;
            return site.PostBack(url, page, fields);
        }

        [Fact]
        public void SalespersonAddsTheVeryFirstCompanyWithAScanAndEditsIt()
        {
            string name = Tag(), company = "企业" + name;
            int user = NewUser(name);
            Site site = Site.LoggedIn(name, "pw");
            // Copies ES_Company aside and empties it so AddComp sees no existing company. The
            // finally block appends the copy back, so the row added by the test survives the
            // restore.
            Db.Execute("create table keep_company as select * from ES_Company; delete from ES_Company");
            try
            {
                string page = site.Get("managecp/AddComp.aspx");
                var fields = Fields(page);
                fields["txt_cname"] = company; fields["txt_legal"] = "张三"; fields["txt_establish"] = "2010-01-02"; fields["ddl_comptype"] = "1"; fields["btn_submit"] = "保存";
                // The uploaded bytes are fetched back from the upload folder below and compared as
                // text.
                site.PostBackFiles("managecp/AddComp.aspx", page, fields, new byte[] { 71, 73, 70, 56, 57, 97 }, "scan=scan.gif");
                // z=yes in the redirect URL is the message page's success flag.
                Assert.Contains("z=yes", site.LastUrl);
            }
            finally
            {
                Db.Execute("insert into ES_Company select * from keep_company; drop table keep_company");
            }
            string id = Db.Scalar("select Company_ID from ES_Company where ManageUser_ID=" + user).ToString();
            // The scan is stored in a folder named after the company.
            Assert.Equal(company + "/scan.gif", Db.Scalar("select Company_Scanning from ES_Company where Company_ID=" + id));
            Assert.Equal("GIF89a", site.Get("upload/ManageFile/" + Uri.EscapeDataString(company) + "/scan.gif"));

            // The edit changes only the legal person; the establish date and the scan path must
            // survive it.
            Submit(site, "managecp/AddComp.aspx?id=" + id, new Dictionary<string, string> { { "txt_legal", "李四" }, { "btn_submit", "保存" } });
            Assert.Contains("成功修改企业信息", site.LastUrl);
            Assert.Equal("李四", Db.Scalar("select Company_Legal from ES_Company where Company_ID=" + id));
            Assert.Equal(new DateTime(2010, 1, 2), Db.Scalar("select Company_Establish from ES_Company where Company_ID=" + id));
            Assert.Equal(company + "/scan.gif", Db.Scalar("select Company_Scanning from ES_Company where Company_ID=" + id));

            string other = Tag();
            NewUser(other);
            Site otherSite = Site.LoggedIn(other, "pw");
            // The other user must not see the first user's data on the edit page.
            Assert.DoesNotContain("李四", otherSite.Get("managecp/AddComp.aspx?id=" + id));
            // Posts the first user's rendered form as the other user; the row must keep its legal
            // person and its owner.
            Submit(otherSite, "managecp/AddComp.aspx?id=" + id, new Dictionary<string, string> { { "txt_legal", "王五" }, { "btn_submit", "保存" } }, site.Get("managecp/AddComp.aspx?id=" + id));
            Assert.Equal("李四|" + user, Db.Scalar("select concat(Company_Legal,'|',ManageUser_ID) from ES_Company where Company_ID=" + id));
        }

        [Fact]
        public void CompanyListSearchesDeletesVerifiesAndMovesOneToTheTop()
        {
            string name = Tag();
            int user = NewUser(name);
            int a = AddCompany(user, "甲" + name, 1), b = AddCompany(user, "乙" + name, 2), c = AddCompany(user, "丙" + name, 3);
            Site site = Site.LoggedIn(name, "pw");
            Assert.Contains("CompanyListJosn.aspx?type=all", site.Get("managecp/CompanyList.aspx"));
            string url = "managecp/CompanyListJosn.aspx?type=";

            // As on the other list pages, a count request sends its filters in the form, and a row
            // request sends them as u-prefixed query parameters.
            Assert.Equal("1", site.Post(url + "find", new Dictionary<string, string> { { "current", "0" }, { "title", "乙" + name } }).Trim());
            Assert.Contains("\"Company_ID\":\"" + b + "\"", site.Post(url + "find&utitle=" + Uri.EscapeDataString("乙" + name), new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } }));
            // uprec answers "1", after which company a comes first in the full list with pagerow
            // 1.
            Assert.Equal("1", site.Post(url + "uprec&compid=" + a, new Dictionary<string, string>()));
            Assert.StartsWith("[{\"pagerow\":\"1\",\"Company_ID\":\"" + a + "\"", site.Post(url + "all", new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } }));
            site.Post(url + "yanmore", new Dictionary<string, string> { { "ids", a + "," + b } });
            // Ordered by ID the three flags read a, b, c: the two verified companies are 1 and c
            // stays 0.
            Assert.Equal("1,1,0", Db.Scalar("select group_concat(Company_verifyType order by Company_ID) from ES_Company where ManageUser_ID=" + user));
            Assert.Equal(user.ToString(), Db.Scalar("select Company_verifyNameID from ES_Company where Company_ID=" + a).ToString());
            // Deleting c and b leaves only a, so the full count drops to 1.
            site.Post(url + "delmore", new Dictionary<string, string> { { "ids", c + "," + b } });
            Assert.Equal("1", site.Post(url + "all", new Dictionary<string, string> { { "current", "0" } }).Trim());
        }

        [Fact]
        public void CompanyListCountAgreesWithItsRows()
        {
            string name = Tag();
            int user = NewUser(name);
            var ids = Enumerable.Range(1, 5).Select(i => AddCompany(user, "公司" + i + name, i)).ToList();
            Site site = Site.LoggedIn(name, "pw");
            string url = "managecp/CompanyListJosn.aspx?type=all";
            Assert.Equal("5", site.Post(url, new Dictionary<string, string> { { "current", "0" } }).Trim());
            var seen = new List<int>();
            // Three pages of two cover all five rows, 2 + 2 + 1. Collecting every ID checks that
            // pages neither overlap nor skip a row.
            for (int p = 1; p <= 3; p++)
                foreach (Match m in Regex.Matches(site.Post(url, new Dictionary<string, string> { { "current", p.ToString() }, { "perPage", "2" } }), "\"Company_ID\":\"(\\d+)\""))
                    seen.Add(int.Parse(m.Groups[1].Value));
            // The rows must arrive newest ID first.
            Assert.Equal(ids.OrderByDescending(i => i), seen);
        }

        [Fact]
        public void CompanyNameCheckTellsTakenFromFree()
        {
            string name = Tag();
            // Owned by user 1, the account the parameterless login uses.
            AddCompany(1, "查重" + name, 1);
            Site site = Site.LoggedIn();
            Assert.Equal("1", site.Post("managecp/CompanyListJosn.aspx?type=check&cname=" + Uri.EscapeDataString("查重" + name), new Dictionary<string, string>()));
            Assert.Equal("0", site.Post("managecp/CompanyListJosn.aspx?type=check&cname=" + Uri.EscapeDataString("空闲" + name), new Dictionary<string, string>()));
        }

        [Fact]
        public void ShowCompGivesTheDetailsTheScanAndTheReviewer()
        {
            string name = Tag();
            int id = AddCompany(1, "详情" + name, 1);
            // Sets the fields that the detail page renders: the type's price label, the delivery
            // name, the scan image and the reviewer's name.
            Db.Execute("update ES_Company set Company_Type=1,Company_Delivery_Name='王快递',Company_Scanning='x/scan.gif',Company_verifyNameID=1,Company_verifyDate=now() where Company_ID=" + id);
            string page = Site.LoggedIn().Get("managecp/ShowComp.aspx?id=" + id);
            foreach (string s in new[] { "详情" + name, "老合作价格", "王快递", "src=\"/upload/ManageFile/x/scan.gif\"", "审核人：管理员" }) Assert.Contains(s, page);
        }

        [Fact]
        public void ReviewerFiltersBySalespersonThenCorrectsAndApproves()
        {
            string name = Tag();
            int user = NewUser(name);
            int id = AddCompany(user, "审核" + name, 1);
            Site admin = Site.LoggedIn();
            Assert.Contains("业务" + name, admin.Get("managecp/ReviewCompInfoList.aspx"));
            string url = "managecp/ReviewCompInfoListJosn.aspx?type=find";
            // selname filters by the salesperson's user ID; the empty title adds no name filter.
            Assert.Equal("1", admin.Post(url, new Dictionary<string, string> { { "current", "0" }, { "title", "" }, { "selname", user.ToString() } }).Trim());
            Assert.Contains("\"ManageUser_ChinaName\":\"业务" + name + "\"", admin.Post(url + "&utitle=&uselname=" + user, new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } }));

            // Corrects the legal person while approving; the record must then carry the
            // correction, verify type 1 and reviewer 1.
            Submit(admin, "managecp/ReviewComp.aspx?id=" + id, new Dictionary<string, string> { { "txt_legal", "更正法人" }, { "txt_count", "更正法人" }, { "btn_submit", "审核通过" } });
            Assert.Contains("成功审核企业信息", admin.LastUrl);
            Assert.Equal("更正法人|1|1", Db.Scalar("select concat(Company_Legal,'|',Company_verifyType,'|',Company_verifyNameID) from ES_Company where Company_ID=" + id));
            // Verifying an already approved company again keeps reviewer 1.
            admin.Post("managecp/ReviewCompInfoListJosn.aspx?type=yanmore", new Dictionary<string, string> { { "ids", id.ToString() } });
            Assert.Equal("1", Db.Scalar("select Company_verifyNameID from ES_Company where Company_ID=" + id).ToString());
        }

        [Fact]
        public void UserFilesOneReviseRequestForARegistration()
        {
            string name = Tag();
            // A bare registration row with only a software name is enough for the revise page to
            // accept a request.
            Db.Execute("insert into ES_Company_Reginfo (ES_Reginfo_SoftName) values ('" + name + "')");
            string reg = Db.Scalar("select ES_Reginfo_ID from ES_Company_Reginfo where ES_Reginfo_SoftName='" + name + "'").ToString();
            Site admin = Site.LoggedIn();
            string url = "managecp/NewEditComp.aspx?id=" + reg;
            Assert.Contains("提交完成", Submit(admin, url, new Dictionary<string, string> { { "txt_cnote", "版本号改为V2" }, { "Button1", "提交" } }));
            // A second request for the same registration is rejected while the first is still
            // pending.
            Assert.Contains("已经存在记录", Submit(admin, url, new Dictionary<string, string> { { "txt_cnote", "再改" }, { "Button1", "提交" } }));
            // group_concat over all requests for the registration must yield exactly one entry,
            // with check flag 0.
            Assert.Equal("版本号改为V2|管理员|0", Db.Scalar("select group_concat(concat(ES_ApplyRevise_Count,'|',ES_ApplyRevise_UserName,'|',ES_ApplyRevise_Checkflg)) from ES_ApplyRevise where ES_ApplyRevise_Softid=" + reg));
        }

        /// <summary>Claims a pool customer from CustomerList and logs its first call (next call at nextDate); returns the new ES_SendMailInfo_ID.</summary>
        private static int ClaimAndCall(Site site, int user, string name, string nextDate)
        {
            // ES_Customer_Information_UserID 0 puts the prospect in the shared pool, so it appears
            // in CustomerList.
            Db.Execute("insert into ES_Customer_Information (ES_Customer_Information_CompName,ES_Customer_Information_CompCity,ES_Customer_Information_CompLinkMan,ES_Customer_Information_CompTel,ES_Customer_Information_UserID) values ('潜客"
                + name + "','北京','联系人','010-1',0)");
            string id = Db.Scalar("select ES_Customer_Information_ID from ES_Customer_Information where ES_Customer_Information_CompName='潜客" + name + "'").ToString();
            Assert.Contains("AddCoustomerInfo.aspx?id=" + id, site.Get("customerinfo/CustomerList.aspx"));
            Submit(site, "customerinfo/AddCoustomerInfo.aspx?id=" + id, new Dictionary<string, string> {
                { "txt_compinfo_email", name + "@mail.test" }, { "txt_nextdate", nextDate }, { "ddl_type", "1" }, { "txtbox_count", "首次通话" + name }, { "btn_submit", "保存通话记录" } });
            Assert.Contains("成功添加本次通话记录", site.LastUrl);
            // The claimed prospect's user and cooperation fields must read 100 and 1, which also
            // takes it out of the pool list.
            Assert.Equal("100|1", Db.Scalar("select concat(ES_Customer_Information_UserID,'|',ES_Customer_Information_CooperFlae) from ES_Customer_Information where ES_Customer_Information_ID=" + id));
            return Convert.ToInt32(Db.Scalar("select ES_SendMailInfo_ID from ES_SendMailInfo where ES_SendMailInfo_UserID=" + user + " and ES_SendMailInfo_CustomerID=" + id));
        }

        [Fact]
        public void SalespersonClaimsAProspectAndLogsTheFirstCall()
        {
            string name = Tag();
            int user = NewUser(name);
            Site site = Site.LoggedIn(name, "pw");
            // A next call at 23:00 today makes the follow-up due today.
            int mail = ClaimAndCall(site, user, name, Today + " 23:00");
            Assert.Equal("首次通话" + name + "|1|0", Db.Scalar("select concat(ES_CustomerInformation_Call_Content,'|',ES_CustomerInformation_Call_CooperFlae,'|',ES_CustomerInformation_Call_ReturnStatus) from ES_CustomerInformation_Call where ES_CustomerInformation_Call_CoustID=" + mail));
            Assert.Contains(name + "@mail.test", Db.Scalar("select ES_SendMailInfo_Mail from ES_SendMailInfo where ES_SendMailInfo_ID=" + mail).ToString());
            Assert.DoesNotContain("潜客" + name, site.Get("customerinfo/CustomerList.aspx"));
        }

        [Fact]
        public void CustomerListShowsAndSearchesTheUsersCustomers()
        {
            string name = Tag();
            int user = NewUser(name);
            // Two customers owned directly by the user, added without going through the pool.
            foreach (string c in new[] { "甲", "乙" })
                Db.Execute("insert into ES_SendMailInfo (ES_SendMailInfo_CompName,ES_SendMailInfo_Mail,ES_SendMailInfo_UserID,ES_SendMailInfo_CompType,ES_SendMailInfo_Flag,ES_SendMailInfo_AddDate) values ('"
                    + c + name + "','" + c + "@x.test'," + user + ",0,1,now())");
            Site site = Site.LoggedIn(name, "pw");
            Assert.Contains("customerlistjosn.aspx?type=all", site.Get("sendmail/customerlist.aspx"));
            Assert.Equal("2", site.Post("sendmail/customerlistjosn.aspx?type=all", new Dictionary<string, string> { { "current", "0" } }).Trim());
            // The count request sends filters in the form, and the row request repeats them as
            // u-prefixed query parameters.
            var find = new Dictionary<string, string> { { "current", "0" }, { "title", "乙" + name }, { "type", "2" }, { "succ", "3" }, { "email", "" } };
            Assert.Equal("1", site.Post("sendmail/customerlistjosn.aspx?type=find", find).Trim());
            string rows = site.Post("sendmail/customerlistjosn.aspx?type=find&utype=2&usucc=3&uemail=&utitle=" + Uri.EscapeDataString("乙" + name), new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } });
            Assert.Contains("乙" + name, rows);
            Assert.DoesNotContain("甲" + name, rows);
        }

        [Fact]
        public void DueCallLeavesTheDashboardOnceTheFollowUpIsLogged()
        {
            string name = Tag();
            int user = NewUser(name);
            Site site = Site.LoggedIn(name, "pw");
            int mail = ClaimAndCall(site, user, name, Today + " 23:00");
            // The due call appears on the dashboard as a link to its follow-up page.
            Assert.Contains("addnewcallinfo.aspx?id=" + mail + "\"", site.Get("control/mainfra2.aspx"));

            string url = "sendmail/addnewcallinfo.aspx?id=" + mail;
            string page = site.Get(url);
            Assert.Contains("首次通话" + name, page);
            // A follow-up three days ahead is no longer due today, so the dashboard should drop
            // the link.
            Submit(site, url, new Dictionary<string, string> { { "txtbox_count", "回访" + name }, { "txt_nextdate", DateTime.Now.AddDays(3).ToString("yyyy-MM-dd") }, { "ddl_custype", "2" }, { "btn_submit", "保存通话记录" } }, page);
            Assert.Contains("成功添加本次通话记录", site.LastUrl);
            Assert.Equal("2", Db.Scalar("select ES_SendMailInfo_Flag from ES_SendMailInfo where ES_SendMailInfo_ID=" + mail).ToString());
            // Logging the follow-up sets the first call's return status to 1, and the new call
            // starts at 0.
            Assert.Equal("1,0", Db.Scalar("select group_concat(ES_CustomerInformation_Call_ReturnStatus order by ES_CustomerInformation_Call_ID) from ES_CustomerInformation_Call where ES_CustomerInformation_Call_CoustID=" + mail));
            string board = site.Get("control/mainfra2.aspx");
            Assert.DoesNotContain("addnewcallinfo.aspx?id=" + mail + "\"", board);
            Assert.Contains("<span id=\"returnnum\">1</span>", board);

            string other = Tag();
            NewUser(other);
            Site otherSite = Site.LoggedIn(other, "pw");
            Assert.DoesNotContain("首次通话" + name, otherSite.Get(url));
            // Posts the first user's follow-up form as another user; no call may be added, so the
            // count stays at the original call plus the follow-up.
            Submit(otherSite, url, new Dictionary<string, string> { { "txtbox_count", "别人" + name }, { "txt_nextdate", Today }, { "ddl_custype", "0" }, { "btn_submit", "保存通话记录" } }, page);
            Assert.Equal("2", Db.Scalar("select count(*) from ES_CustomerInformation_Call where ES_CustomerInformation_Call_CoustID=" + mail).ToString());
        }

        [Fact]
        public void DashboardCountsTheWholePeriodAndTheProfit()
        {
            string name = Tag();
            int user = NewUser(name);
            // The period ends on the 25th: this month's 25th if today is on or before it,
            // otherwise next month's 25th. On the 27th, for instance, it is the 25th of next
            // month.
            DateTime now = DateTime.Now, end = now.Day > 25 ? new DateTime(now.Year, now.Month, 25).AddMonths(1) : new DateTime(now.Year, now.Month, 25);
            // Inserts one customer now, one at noon on the closing day and one the day after. Only
            // the first two fall inside the period, so callnum must be 2.
            foreach (DateTime d in new[] { now, end.AddHours(12), end.AddDays(1) })
                Db.Execute("insert into ES_SendMailInfo (ES_SendMailInfo_CompName,ES_SendMailInfo_UserID,ES_SendMailInfo_CompType,ES_SendMailInfo_AddDate) values ('" + name + "'," + user + ",0,'" + d.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            Db.Execute("insert into ES_Company_Payinfo (ES_Payinfo_ManageUser_ID,ES_Payinfo_ProfitTotal,ES_Payinfo_FinishDate) values (" + user + ",350,now())");
            string board = Site.LoggedIn(name, "pw").Get("control/mainfra2.aspx");
            Assert.Contains("<span id=\"callnum\">2</span>", board);
            Assert.Contains("<span id=\"userlirun\">350</span>", board);
            // The month is not zero-padded, because end.Month is concatenated as a plain int.
            Assert.Contains("至" + end.Year + "-" + end.Month + "-25", board);
        }

        [Fact]
        public void WorkStatisticsCountCallsPerDayAndExport()
        {
            string name = Tag();
            int user = NewUser(name);
            // Two calls on the first day, one two days later and one well outside the queried
            // range.
            foreach (string d in new[] { "2026-03-01 09:00", "2026-03-01 15:00", "2026-03-03 10:00", "2026-03-09 10:00" })
                Db.Execute("insert into ES_SendMailInfo (ES_SendMailInfo_CompName,ES_SendMailInfo_UserID,ES_SendMailInfo_CompType,ES_SendMailInfo_AddDate) values ('" + name + "'," + user + ",0,'" + d + "')");
            Site admin = Site.LoggedIn();
            string url = "customerinfo/getuserworkinfo.aspx", page = admin.Get(url);
            // The range bounds are inclusive, so the first and third days both count.
            var query = new Dictionary<string, string> { { "ddl_name", user.ToString() }, { "txt_statedate", "2026-03-01" }, { "txt_enddate", "2026-03-03" }, { "Button1", "查询" } };
            string result = admin.PostBack(url, page, query);
            Assert.Contains("2026-03-01</td><td>2</td>", result);
            Assert.Contains("2026-03-03</td><td>1</td>", result);
            // Whitespace is removed first so the total row can be matched as one string.
            Assert.Contains("<td>合计</td><td>&nbsp;</td><td>&nbsp;</td><td>3</td>", Regex.Replace(result, "\\s+", ""));
            // The same query with the export button returns the rows as an Excel table with index,
            // salesperson, day and count.
            query.Remove("Button1"); query["Button2"] = "导出Excel";
            string excel = admin.PostBack(url, page, query);
            Assert.Contains("<td>1</td><td>业务" + name + "</td><td>2026-03-01</td><td>2</td>", excel);
            Assert.DoesNotContain("2026-03-09", excel);
        }
    }
}
