using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Customer companies (managecp), the prospect pool (customerinfo), the user's customers and calls (sendmail), the dashboard.</summary>
    public class CustomersTests
    {
        private static string Tag() { return "c" + Guid.NewGuid().ToString("N").Substring(0, 8); }
        private static string Today { get { return DateTime.Now.ToString("yyyy-MM-dd"); } }

        /// <summary>A new salesperson (group 0) with the admin's role; logs in as name / pw.</summary>
        private static int NewUser(string name)
        {
            int id = new oa_manage.BLL.ES_ManageUser().Add(new oa_manage.Model.ES_ManageUser { ManageUser_UserName = name, ManageUser_Password = "pw",
                ManageUser_ChinaName = "业务" + name, ManageUser_GroupID = 0, ManageUser_Type = 0, ManageUser_Status = 0, ManageUser_Num = 0 });
            Db.Execute("insert into ES_Manage_User_Role_Maping (ManageUser_ID,ManageRole_ID) values (" + id + ",1)");
            return id;
        }

        private static int AddCompany(int user, string name, int reorder)
        {
            Db.Execute("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag,Company_Type,Company_verifyType,Company_AddTime,Company_Reorder,Company_Scanning) values ('"
                + name + "'," + user + ",1,0,0,now()," + reorder + ",'')");
            return Convert.ToInt32(Db.Scalar("select max(Company_ID) from ES_Company where Company_Name='" + name + "'"));
        }

        /// <summary>The form's fields as a browser would post them (text boxes, text areas, selected options; no buttons).</summary>
        private static Dictionary<string, string> Fields(string page)
        {
            var d = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input (?![^>]*type=\"(?:submit|file|button)\")[^>]*name=\"(?!__)([^\"]+)\"[^>]*>"))
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>\\s*(.*?)</textarea>", RegexOptions.Singleline))
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(page, "<select(?![^>]*disabled)[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match o = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                d[m.Groups[1].Value] = (o.Success ? o : Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\"")).Groups[1].Value;
            }
            return d;
        }

        private static string Submit(Site site, string url, Dictionary<string, string> changes, string page = null)
        {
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
            Db.Execute("create table keep_company as select * from ES_Company; delete from ES_Company");
            try
            {
                string page = site.Get("managecp/AddComp.aspx");
                var form = new MultipartFormDataContent();
                foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"__[A-Z]+\" value=\"([^\"]*)\""))
                    form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
                var fields = Fields(page);
                fields["txt_cname"] = company; fields["txt_legal"] = "张三"; fields["txt_establish"] = "2010-01-02"; fields["ddl_comptype"] = "1"; fields["btn_submit"] = "保存";
                foreach (var f in fields) form.Add(new StringContent(f.Value), f.Key);
                form.Add(new ByteArrayContent(new byte[] { 71, 73, 70, 56, 57, 97 }), "scan", "scan.gif");
                var client = new HttpClient(new HttpClientHandler { CookieContainer = site.Cookies }) { BaseAddress = new Uri(Site.Root) };
                Assert.Contains("z=yes", client.PostAsync("managecp/AddComp.aspx", form).Result.RequestMessage.RequestUri.ToString());
            }
            finally
            {
                Db.Execute("insert into ES_Company select * from keep_company; drop table keep_company");
            }
            string id = Db.Scalar("select Company_ID from ES_Company where ManageUser_ID=" + user).ToString();
            Assert.Equal(company + "/scan.gif", Db.Scalar("select Company_Scanning from ES_Company where Company_ID=" + id));
            Assert.Equal("GIF89a", site.Get("upload/ManageFile/" + Uri.EscapeDataString(company) + "/scan.gif"));

            Submit(site, "managecp/AddComp.aspx?id=" + id, new Dictionary<string, string> { { "txt_legal", "李四" }, { "btn_submit", "保存" } });
            Assert.Contains("成功修改企业信息", site.LastUrl);
            Assert.Equal("李四", Db.Scalar("select Company_Legal from ES_Company where Company_ID=" + id));
            Assert.Equal(new DateTime(2010, 1, 2), Db.Scalar("select Company_Establish from ES_Company where Company_ID=" + id));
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

            Assert.Equal("1", site.Post(url + "find", new Dictionary<string, string> { { "current", "0" }, { "title", "乙" + name } }).Trim());
            Assert.Contains("\"Company_ID\":\"" + b + "\"", site.Post(url + "find&utitle=" + Uri.EscapeDataString("乙" + name), new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } }));
            Assert.Equal("1", site.Post(url + "uprec&compid=" + a, new Dictionary<string, string>()));
            Assert.StartsWith("[{\"pagerow\":\"1\",\"Company_ID\":\"" + a + "\"", site.Post(url + "all", new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } }));
            site.Post(url + "yanmore", new Dictionary<string, string> { { "ids", a + "," + b } });
            Assert.Equal("1,1,0", Db.Scalar("select group_concat(Company_verifyType order by Company_ID) from ES_Company where ManageUser_ID=" + user));
            Assert.Equal(user.ToString(), Db.Scalar("select Company_verifyNameID from ES_Company where Company_ID=" + a).ToString());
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
            for (int p = 1; p <= 3; p++)
                foreach (Match m in Regex.Matches(site.Post(url, new Dictionary<string, string> { { "current", p.ToString() }, { "perPage", "2" } }), "\"Company_ID\":\"(\\d+)\""))
                    seen.Add(int.Parse(m.Groups[1].Value));
            Assert.Equal(ids.OrderByDescending(i => i), seen);
        }

        [Fact]
        public void CompanyNameCheckTellsTakenFromFree()
        {
            string name = Tag();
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
            Assert.Equal("1", admin.Post(url, new Dictionary<string, string> { { "current", "0" }, { "title", "" }, { "selname", user.ToString() } }).Trim());
            Assert.Contains("\"ManageUser_ChinaName\":\"业务" + name + "\"", admin.Post(url + "&utitle=&uselname=" + user, new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } }));

            Submit(admin, "managecp/ReviewComp.aspx?id=" + id, new Dictionary<string, string> { { "txt_legal", "更正法人" }, { "txt_count", "更正法人" }, { "btn_submit", "审核通过" } });
            Assert.Contains("成功审核企业信息", admin.LastUrl);
            Assert.Equal("更正法人|1|1", Db.Scalar("select concat(Company_Legal,'|',Company_verifyType,'|',Company_verifyNameID) from ES_Company where Company_ID=" + id));
        }

        [Fact]
        public void UserFilesOneReviseRequestForARegistration()
        {
            string name = Tag();
            Db.Execute("insert into ES_Company_Reginfo (ES_Reginfo_SoftName) values ('" + name + "')");
            string reg = Db.Scalar("select ES_Reginfo_ID from ES_Company_Reginfo where ES_Reginfo_SoftName='" + name + "'").ToString();
            Site admin = Site.LoggedIn();
            string url = "managecp/NewEditComp.aspx?id=" + reg;
            Assert.Contains("提交完成", Submit(admin, url, new Dictionary<string, string> { { "txt_cnote", "版本号改为V2" }, { "Button1", "提交" } }));
            Assert.Contains("已经存在记录", Submit(admin, url, new Dictionary<string, string> { { "txt_cnote", "再改" }, { "Button1", "提交" } }));
            Assert.Equal("版本号改为V2|管理员|0", Db.Scalar("select group_concat(concat(ES_ApplyRevise_Count,'|',ES_ApplyRevise_UserName,'|',ES_ApplyRevise_Checkflg)) from ES_ApplyRevise where ES_ApplyRevise_Softid=" + reg));
        }
    }
}
