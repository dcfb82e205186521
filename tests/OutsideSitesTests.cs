using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Xunit;
using static Tests.Forms;

namespace Tests
{
    /// <summary>The pages that fetch the outside sites, answered by the stand-in stubs/OutsideSites (records.json).</summary>
    public class OutsideSitesTests
    {
        /// <summary>
        /// starnum is the serial and page is an offset from it, so page 0 gathers exactly that
        /// serial, as the loop in GathersSoftwareBySerial shows.
        /// </summary>
        private static string GatherSerial(Site site, int serial)
        {
            return site.Post("getinfo/getsoftinfojson.aspx", F("starnum", serial.ToString(), "page", "0"));
        }

        [Fact]
        public void GathersArtworkPageByPageAndShowsTheNewest()
        {
            // Clears this owner's records so the total of 12 below holds on every run.
            Db.Execute("delete from Copyright_CreationInfo where CreationInfo_RegCompName='杭州青禾文化传媒有限公司'");
            Site site = Site.LoggedIn();
            site.Get("getinfo/getcerinfo.aspx");
            // The page's script walks from the last page (endnum) to the first: 12 records, 10 a page.
            Assert.Contains("\"getcount\":\"第1页获取2条数据<br>\"", site.Post("getinfo/getcerinfojson.aspx", F("creatcopy", "杭州青禾", "page", "2", "endnum", "2")));
            // Page 1 then brings the other 10 records, so 2 + 10 = 12 rows are stored.
            Assert.Contains("\"infonum\":\"10\"", site.Post("getinfo/getcerinfojson.aspx", F("creatcopy", "杭州青禾", "page", "1", "endnum", "2")));
            Assert.Equal(12, Convert.ToInt32(Db.Scalar("select count(*) from Copyright_CreationInfo where CreationInfo_RegCompName='杭州青禾文化传媒有限公司'")));
            // The list page must show the record dated 2016-02-12 with its number and title.
            Assert.Contains("登记号：国作登字-2016-F-00000212<br>登记日期：2016-02-12<br>作品名称：青禾年画", site.Get("getinfo/getcerinfo.aspx"));
        }

        [Fact]
        public void GathersSoftwareBySerial()
        {
            // Removes serials 101 to 103 so each counts as newly gathered, with infonum 1.
            Db.Execute("delete from Copyright_SoftInfo where SoftInfo_RegID in ('2016SR000101','2016SR000102','2016SR000103')");
            Site site = Site.LoggedIn();
            site.Get("getinfo/getsoftinfo.aspx");
            // The page offsets the serial: page 0 gathers 2016SR000101 and page 2 gathers 000103.
            // Each answer echoes page as nowpage and page+1 as webpage.
            for (int page = 0; page < 3; page++)
            {
                Assert.Equal("[{\"webpage\":\"" + (page + 1) + "\",\"getcount\":\"\",\"infonum\":\"1\",\"nowpage\":\"" + page + "\"}]",
                    site.Post("getinfo/getsoftinfojson.aspx", F("starnum", "101", "page", page.ToString())));
            }
            string shown = site.Get("getinfo/getsoftinfo.aspx");
            Assert.Contains("登记号：2016SR000103<br>", shown);
            // The serial field then shows the serial last gathered, padded to six digits.
            Assert.Contains("id=\"starnum\" value=\"000103\"", shown);
            // An unknown serial comes back as a message naming it, not as a record.
            Assert.Contains("不存在流水号999999", GatherSerial(site, 999999));
        }

        [Fact]
        public void ARecordAlreadyGatheredIsNotAddedTwice()
        {
            Db.Execute("delete from Copyright_SoftInfo where SoftInfo_RegID='2016SR000105'");
            Site site = Site.LoggedIn();
            // The first gather stores the record (infonum 1); the second finds it already stored
            // and adds none (infonum 0).
            Assert.Contains("\"infonum\":\"1\"", GatherSerial(site, 105));
            Assert.Contains("\"infonum\":\"0\"", GatherSerial(site, 105));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Copyright_SoftInfo where SoftInfo_RegID='2016SR000105'")));
        }

        [Fact]
        public void ListsSerialsNotYetGathered()
        {
            // A fresh prefix keeps these serials apart from every other test; serials are the
            // prefix plus six digits.
            string prefix = "T" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Db.Execute("insert into Grab_Copyright_SoftInfo (SoftInfo_RegID) values ('" + prefix + "000002')");
            Site site = Site.LoggedIn();
            // Asking for numbers 1 to 3 must list only those not yet in Grab_Copyright_SoftInfo,
            // so prefix000002 is left out.
            string page = site.PostBack("getinfo/grabsoftinfo.aspx", site.Get("getinfo/grabsoftinfo.aspx"),
                F("txt_sr", prefix, "txt_startime", "1", "txt_endtime", "3", "btn_ok", "查询"));
            Assert.Contains(prefix + "000001<br>" + prefix + "000003<br>", page);
        }

        [Fact]
        public void LooksASoftwareNumberUp()
        {
            Site site = Site.LoggedIn();
            // Both pages point their script at the same JSON endpoint, with the path relative to
            // each page's folder.
            Assert.Contains("\"newsoftjson.aspx\"", site.Get("getinfo/newsoft/newgetsoftinfo.aspx"));
            Assert.Contains("\"newsoft/newsoftjson.aspx\"", site.Get("getinfo/getnewsoftinfo.aspx"));
            // A software number plus the Vcode field returns an HTML table row for that software.
            Assert.Contains("<td>2016SR000106</td><td>木棉在线教育平台</td>", site.Post("getinfo/newsoft/newsoftjson.aspx", F("softnum", "2016SR000106", "Vcode", "1234")));
        }

        [Fact]
        public void FindsTheSoftwareRegisteredUnderACustomersName()
        {
            // The answer for one owner is single-quoted JSON-like text. 000105 must come first and
            // 000104 must be present, while 000101 must not appear.
            string json = Site.LoggedIn().Post("customerinfo/findsoftjosn.aspx", F("softcopy", "上海蓝鲸信息技术有限公司"));
            Assert.StartsWith("[{'SoftID':'2016SR000105','SoftName':'蓝鲸仓储管理系统',", json);
            Assert.Contains("{'SoftID':'2016SR000104','SoftName':'蓝鲸物流调度平台',", json);
            Assert.DoesNotContain("2016SR000101", json);
        }

        [Fact]
        public void ShowsAndStoresARegistrationsLiveStatus()
        {
            // Recreates the registration with TestifyFlag 0 so the final check sees only what the
            // status call writes.
            Db.Execute("delete from ES_Company_Reginfo where ES_Reginfo_SerialNum='2016R11L100101'");
            Db.Execute("insert into ES_Company_Reginfo (ES_Reginfo_SerialNum,ES_Reginfo_GetUserName,ES_Reginfo_GetPwd,ES_Reginfo_SoftName,ES_Reginfo_CompName,ES_Reginfo_TestifyFlag)"
                + " values ('2016R11L100101','xinghe','xh2016','星河移动考勤系统','北京星河软件有限公司',0)");
            Site site = Site.LoggedIn();
            // The status page shows the software name and the status row with its date.
            string page = site.Get("managecp/stateselect.aspx?sernum=2016R11L100101");
            Assert.Contains("软件名称：星河移动考勤系统", page);
            Assert.Contains("<td>审查</td><td>2016-03-20</td>", page);
            // upstate answers the status as JSON and stores it on the row; the status shown here
            // ends up as TestifyFlag 4.
            Assert.Equal("[{\"stateflag\":\"审查\"}]", site.Get("managecp/GetRegTypeJosn.aspx?type=upstate&sernum=2016R11L100101"));
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("select ES_Reginfo_TestifyFlag from ES_Company_Reginfo where ES_Reginfo_SerialNum='2016R11L100101'")));
        }

        [Fact]
        public void ShowsATrademarksStatus()
        {
            // The trademark page lists each mark with its dated status steps.
            string page = Site.LoggedIn().Get("managecp/AddTrademarkInfo.aspx");
            Assert.Contains("<td>青禾速运</td>", page);
            Assert.Contains("<td>2016-02-27</td><td>商标注册申请---注册公告</td>", page);
        }

        [Fact]
        public void WebServiceAnswersHelloWorldOverSoap()
        {
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"
                + "<soap:Body><HelloWorld xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>";
            using (HttpClient client = new HttpClient())
            {
                var request = new HttpRequestMessage(HttpMethod.Post, Site.Root + "getsernum.asmx") { Content = new StringContent(envelope, Encoding.UTF8, "text/xml") };
                request.Headers.Add("SOAPAction", "\"http://tempuri.org/HelloWorld\"");
                Assert.Contains("<HelloWorldResult>Hello World</HelloWorldResult>", client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
            }
        }
    }
}
