/*
 * Integration tests that drive the management site's registration pages over HTTP and check both
 * the page output and the stored rows. Each test seeds its own data with the helpers below, keyed
 * by a fresh tag, so its filters only find its own rows. Most list endpoints are called twice. A
 * post with current=0 returns the matching count as plain text, and a post with a page number and
 * perPage returns that page of rows as JSON, which Ids reads. Col reads a column back after a page
 * has written it. Two tests call the business layer directly instead of a page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Db;
using static Tests.Forms;

namespace Tests
{
    public class RegistrationsTests
    {
        /// <summary>
        /// Makes "R" plus the first 8 lowercase hex digits of a new GUID, e.g. "Ra1b2c3d4". It is
        /// used as the user name and as the prefix of serials and names, so its uniqueness keeps
        /// tests apart in a shared database. It contains no quote, so it can be pasted into SQL
        /// literals.
        /// </summary>
        private static string Tag() { return "R" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>A salesperson in the admin's role (so the pages' permission checks pass); logs in with "pw".</summary>
        private static int NewUser(string name)
        {
            // The password is stored as the literal 'pw', which is what Site.LoggedIn(tag, "pw")
            // sends. The Chinese name 员工+name is what the statistics pages are checked for. The
            // name goes into the SQL unescaped, so it must not contain a quote.
            int id = Id("insert into ES_ManageUser (ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_GroupID,ManageUser_Type,ManageUser_Status,ManageUser_Num) values ('"
                + name + "','pw','员工" + name + "',0,0,0,0)");
            // Must follow the user insert, because the mapping needs the id produced there.
            Db.Execute("insert into ES_Manage_User_Role_Maping (ManageUser_ID,ManageRole_ID) values (" + id + ",1)");
            return id;
        }

        /// <summary>A registration content (official fee 250) with one speed of 10 working days and a file type: { content, speed, file type }.</summary>
        private static int[] Content(string tag)
        {
            // Regtype 1 and official fee 250. The fee lookup test expects this 250 back as "250".
            int content = Id("insert into ES_RegCont (ES_RegCont_Name,ES_RegCont_Price,ES_RegCont_RegType) values ('内容" + tag + "',250,1)");
            // The working-day count lives in SpeedReg_Remark as text, and the getweeking lookup
            // returns that remark as "weeking". The speed is tied to the content through
            // SpeedReg_RegContType.
            int speed = Id("insert into ES_SpeedReg (SpeedReg_Name,SpeedReg_Price,SpeedReg_Remark,SpeedReg_RegContType,SpeedReg_DelFlag) values ('速度" + tag + "',0,'10'," + content + ",1)");
            // The order matters: Reg uses [0] as ES_Reginfo_RegType, [1] as ES_Reginfo_WorkingDate
            // and [2] as ES_Reginfo_FileType.
            return new[] { content, speed, Id("insert into ES_FileType (ES_FileType_Name) values ('附件" + tag + "')") };
        }

        /// <summary>A registration as the (absent) entry form leaves it, with the columns the pages read; its name is 名称+serial.</summary>
        private static int Reg(int user, string serial, int type, int[] content, string subdate, int company = 0)
        {
            // The company goes into ES_Payinfo_CustomID. The version is "商品商标" for type 3,
            // otherwise "V1.0". SubDate is the given day at 09:00, and CerDate is 30 days later
            // via MySQL date_add, so "2026-03-06" gives 2026-04-05 as the details test expects.
            // Review 0 leaves the row unreviewed, and the money, offset and testify flags start at
            // 0. The scans and certificate number start empty, and ShangBiaoCount is '第9类'.
            return Id("insert into ES_Company_Reginfo (ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_Version,ES_Reginfo_SerialNum,"
                + "ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ManageUser_ID,"
                + "ES_Reginfo_MoneyFlag,ES_Reginfo_OffsetFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_FileType,ES_Reginfo_Acceptance_Scanning,ES_Reginfo_Invoice_Scanning,"
                + "ES_Reginfo_Certificate_Scanning,ES_Reginfo_CertificateNo,ES_Reginfo_ShangBiaoCount,ES_Reginfo_ShangBiaoFile,ES_Reginfo_FillUserID) values ("
                + company + ",'权利人" + serial + "'," + type + "," + content[0] + ",'名称" + serial + "','" + (type == 3 ? "商品商标" : "V1.0") + "','" + serial + "',"
                + content[1] + ",250,'发票抬头','" + subdate + " 09:00:00',date_add('" + subdate + "',interval 30 day),1,0," + user + ",0,0,0," + content[2]
                + ",'','','','','第9类','',1)");
        }

        /// <summary>
        /// Collects every "ES_Reginfo_ID":"n" pair in document order, so tests can compare page
        /// order. Only IDs serialized as quoted strings are matched.
        /// </summary>
        private static int[] Ids(string json)
        {
            return Regex.Matches(json, "\"ES_Reginfo_ID\":\"(\\d+)\"").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        /// <summary>
        /// The bytes posted for every non-empty file field in these tests.
        /// </summary>
        private static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");

        /// <summary>
        /// Convert.ToString turns a NULL (DBNull) column into "", which is what the NotEqual("")
        /// checks rely on. The column name is pasted into the SQL, so it must come from the test
        /// code.
        /// </summary>
        private static string Col(int id, string column)
        {
            return Convert.ToString(Db.Scalar("select " + column + " from ES_Company_Reginfo where ES_Reginfo_ID=" + id));
        }

        [Fact]
        public void MyRegistrationsCountPagesSearchAndInvoiceCheck()
        {
            string tag = Tag();
            int user = NewUser(tag);
            int[] cs = Content(tag);
            // Submit dates rise from a to c, and c is a trademark (type 3) registration.
            int a = Reg(user, tag + "A", 1, cs, "2026-01-05"), b = Reg(user, tag + "B", 1, cs, "2026-01-06"), c = Reg(user, tag + "C", 3, cs, "2026-01-07");
            Site site = Site.LoggedIn(tag, "pw");
            // The list page must point at the JSON endpoint that the posts below query.
            Assert.Contains("CompSoftInfoListJosn.aspx", site.Get("managecp/CompSoftInfoList.aspx"));

            const string url = "managecp/CompSoftInfoListJosn.aspx";
            // All three rows count, including the type 3 one.
            Assert.Equal("3", site.Post(url, F("current", "0")));
            // Pages run newest first: with two per page, page 1 is c then b, and page 2 holds only
            // a.
            Assert.Equal(new[] { c, b }, Ids(site.Post(url, F("current", "1", "perPage", "2"))));
            Assert.Equal(new[] { a }, Ids(site.Post(url, F("current", "2", "perPage", "2"))));

            // The filters travel twice: in the query string with u-prefixed names and as form
            // fields. The count post sends both, while the row post at the next step sends only
            // paging fields, so its filtering comes from the query string.
            string find = url + "?type=find&utitle=&usoftname=" + Uri.EscapeDataString("名称" + tag + "B") + "&uliushui=&ucerdate=&ugetcerdate=&urewinfo=0&upayinfo=4&ucertype=10";
            Assert.Equal("1", site.Post(find, F("current", "0", "title", "", "softname", "名称" + tag + "B", "liushui", "", "cerdate", "", "getcerdate", "",
                "rewinfo", "0", "payinfo", "4", "certype", "10")));
            // Only B's software name 名称+tag+B matches, so page 1 holds just b.
            Assert.Equal(new[] { b }, Ids(site.Post(find, F("current", "1", "perPage", "10"))));

            // With no payment row for the serial, findpyflag reports stateflag "0".
            Assert.Equal("[{\"stateflag\":\"0\"}]", site.Post(url + "?type=findpyflag&sernum=" + tag + "A", F()));
            // A payment row carrying the same running number and ES_Reginfo_Make 7.
            Db.Execute("insert into ES_Company_Payinfo (ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Reginfo_Make) values ('" + tag + "A'," + a + ",7)");
            // The state flag now comes from the payment row's ES_Reginfo_Make.
            Assert.Equal("[{\"stateflag\":\"7\"}]", site.Post(url + "?type=findpyflag&sernum=" + tag + "A", F()));
        }

        [Fact]
        public void OneCompanysRegistrations()
        {
            string tag = Tag();
            int user = NewUser(tag);
            int[] cs = Content(tag);
            // Company_Delflag 1, the same value the seeded registrations use for their delete
            // flag.
            int comp = Id("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag) values ('公司" + tag + "'," + user + ",1)");
            int a = Reg(user, tag + "A", 1, cs, "2026-02-01", comp), b = Reg(user, tag + "B", 1, cs, "2026-02-02", comp);
            // A registration under a different company id, which the company list must leave out
            // of both the count and the rows.
            Reg(user, tag + "C", 1, cs, "2026-02-03", comp + 100000);
            Site site = Site.LoggedIn(tag, "pw");
            Assert.Contains("CompSoftInfoListByIDJosn.aspx", site.Get("managecp/CompSoftInfoListByID.aspx?compid=" + comp));

            string url = "managecp/CompSoftInfoListByIDJosn.aspx?type=all&id=" + comp;
            Assert.Equal("2", site.Post(url, F("current", "0")));
            string rows = site.Post(url, F("current", "1", "perPage", "10"));
            // b comes before a because it was submitted later. The rows also carry the company's
            // name, as the next check shows.
            Assert.Equal(new[] { b, a }, Ids(rows));
            Assert.Contains("\"Company_Name\":\"公司" + tag + "\"", rows);
        }

        [Fact]
        public void ReviewerFindsARegistrationAndReviewsItWithCorrectionsAndAScan()
        {
            string tag = Tag();
            int user = NewUser(tag);
            // A second content and speed, so the review can move the registration to another
            // RegType and WorkingDate.
            int[] cs = Content(tag), other = Content(tag + "改");
            int id = Reg(user, tag, 1, cs, "2026-03-02");
            Site admin = Site.LoggedIn();
            Assert.Contains("ReviewSoftInfoListJosn.aspx", admin.Get("managecp/ReviewSoftInfoList.aspx"));
            Assert.Contains("SelReviewSoftInfoListJosn.aspx", admin.Get("managecp/SelReviewSoftInfoList.aspx"));
            // Filtered by serial (liushui=tag) and salesperson (yname=user), with rewinfo 0 for
            // unreviewed rows. The same query and fields are sent to both review lists.
            string query = "?type=find&utitle=&uliushui=" + tag + "&urewinfo=0&ufeeflg=2&ustateflag=10&uyname=" + user + "&ucerdate=&ugetcerdate=";
            var filters = F("current", "0", "title", "", "liushui", tag, "rewinfo", "0", "feeflg", "2", "stateflag", "10", "yname", user.ToString(), "cerdate", "", "getcerdate", "");
            foreach (string list in new[] { "managecp/ReviewSoftInfoListJosn.aspx", "managecp/SelReviewSoftInfoListJosn.aspx" })
            {
                Assert.Equal("1", admin.Post(list + query, filters));
                Assert.Equal(new[] { id }, Ids(admin.Post(list + query, F("current", "1", "perPage", "10"))));
            }

            string url = "managecp/ReviewSoft.aspx?id=" + id;
            string page = admin.Get(url, "managecp/ReviewSoftInfoList.aspx");
            Assert.Contains("名称" + tag, page);
            // A review with corrections: version V1.1, fee 200, and the other content and speed.
            // Only File1 carries bytes, named shouli+tag.gif; the empty File2–File4 fields upload
            // nothing.
            string done = admin.PostBackFiles(url, page, F("txt_devaddress0", "权利人" + tag, "txt_devaddress1", "名称" + tag, "txt_devaddress5", "V1.1", "txt_devaddress2", tag,
                "txt_devaddress3", "200", "txt_devaddress4", "发票抬头", "txt_establish", "2026-03-02", "txt_chuzheng", "2026-03-12", "txt_tmcount", "",
                "txt_typenum", "1", "txt_selecttype", other[0].ToString(), "txt_gongzuori", other[1].ToString(), "filetype", cs[2].ToString(),
                "zuopin", "文字作品", "ddl_shangbiaotype", "商品商标", "txt_cont", "资料已核对", "Button1", "审核通过"), Gif, "File1=shouli" + tag + ".gif", "File2=", "File3=", "File4=");
            Assert.Contains("成功审核信息", done);
            // After approval, Review and ReviewID are 1, matching the logged-in admin's id seen
            // elsewhere as ReviseUserID and ES_Withdraw_UserID. The remark and corrections are
            // stored, and GovPrice reads back with two decimals as "200.00".
            Assert.Equal("1|1|资料已核对|" + other[0] + "|" + other[1] + "|200.00|V1.1",
                string.Join("|", new[] { "Review", "ReviewID", "Remark", "RegType", "WorkingDate", "GovPrice", "Version" }.Select(k => Col(id, "ES_Reginfo_" + k))));
            // The column holds a relative path ending in the uploaded file name, served below
            // upload/Acceptance/.
            string scan = Col(id, "ES_Reginfo_Acceptance_Scanning");
            Assert.EndsWith("/shouli" + tag + ".gif", scan);
            Assert.StartsWith("GIF89a", admin.Get("upload/Acceptance/" + scan));
            // Now reviewed, the row no longer matches rewinfo 0, so the same query counts 0.
            Assert.Equal("0", admin.Post("managecp/ReviewSoftInfoListJosn.aspx" + query, filters));
        }

        [Fact]
        public void ReviewerTakesASerialOnce()
        {
            string tag = Tag();
            int id = Reg(NewUser(tag), tag, 1, Content(tag), "2026-03-05");
            Site admin = Site.LoggedIn();
            const string url = "managecp/ReviewInfoByReferUser.aspx";
            var fields = F("txt_sernum", tag, "DropDownList1", "1", "Button1", "领取");
            // Each post starts from a fresh Get so the form state matches the page's current
            // state.
            Assert.Contains("成功认领审核此流水号", admin.PostBack(url, admin.Get(url), fields));
            // Claiming sets ES_Reginfo_ReviseUserID to the admin's id, 1.
            Assert.Equal("1", Col(id, "ES_Reginfo_ReviseUserID"));
            // A second claim of the same serial is refused.
            Assert.Contains("此流水号已经被认领", admin.PostBack(url, admin.Get(url), fields));
        }

        [Fact]
        public void DetailsByIdAndBySerial()
        {
            string tag = Tag();
            int id = Reg(NewUser(tag), tag, 1, Content(tag), "2026-03-06");
            Site admin = Site.LoggedIn();
            string byId = admin.Get("managecp/ShowSoftInfo.aspx?id=" + id);
            // The same registration reached through the serial search form.
            string bySerial = admin.PostBack("managecp/SelectReginfo.aspx", admin.Get("managecp/SelectReginfo.aspx"), F("txt_regnum", tag, "Button1", "查询"));
            foreach (string page in new[] { byId, bySerial })
            {
                // Each page must show the type label, the owner, the name, the content and speed
                // names, the submit date, the certificate date 30 days later (2026-04-05) and the
                // unreviewed marker.
                foreach (string shown in new[] { "软件著作权登记", "权利人" + tag, "名称" + tag, "内容" + tag, "速度" + tag, "2026-03-06", "2026-04-05", "【未审核】" })
                    Assert.Contains(shown, page);
            }
        }

        [Fact]
        public void CertificateReceivedNumberedAndScannedAndAnotherWithdrawn()
        {
            string tag = Tag();
            int user = NewUser(tag);
            int[] cs = Content(tag);
            int a = Reg(user, tag + "A", 1, cs, "2026-03-09"), b = Reg(user, tag + "B", 1, cs, "2026-03-10");
            Site admin = Site.LoggedIn();

            const string received = "managecp/UpdateCertificate.aspx";
            // Marking A as received echoes the owner's name.
            Assert.Contains("权利人" + tag + "A", admin.PostBack(received, admin.Get(received), F("txt_sernum", tag + "A", "Button1", "确定")));
            // Receipt sets TestifyFlag 7 and fills GetCerDate.
            Assert.Equal("7", Col(a, "ES_Reginfo_TestifyFlag"));
            Assert.NotEqual("", Col(a, "ES_Reginfo_GetCerDate"));
            // Receiving the same serial again is refused.
            Assert.Contains("不能再次更新", admin.PostBack(received, admin.Get(received), F("txt_sernum", tag + "A", "Button1", "确定")));

            string url = "managecp/AddCertificate.aspx?id=" + a;
            string page = admin.Get(url);
            Assert.Contains("名称" + tag + "A", page);
            // Saves the certificate number and two scans. Success is reported through the
            // redirect, so it is checked in LastUrl.
            admin.PostBackFiles(url, page, F("txt_regnum", "SR" + tag, "btn_submit", "保存"), Gif, "File1=cert" + tag + ".gif", "File2=sample" + tag + ".gif");
            Assert.Contains("更新证书扫描件成功", admin.LastUrl);
            page = admin.Get(url);
            Assert.Contains("value=\"SR" + tag + "\"", page);
            // A second save with empty file fields. The check below shows the earlier certificate
            // scan is kept and the flag stays 7.
            admin.PostBackFiles(url, page, F("txt_regnum", "SR" + tag, "btn_submit", "保存"), Gif, "File1=", "File2=");
            Assert.Contains("更新证书扫描件成功", admin.LastUrl);
            Assert.Equal("SR" + tag + "|7", Col(a, "ES_Reginfo_CertificateNo") + "|" + Col(a, "ES_Reginfo_TestifyFlag"));
            Assert.EndsWith("/cert" + tag + ".gif", Col(a, "ES_Reginfo_Certificate_Scanning"));
            // Once received, the details page shows the certificate collection date label.
            Assert.Contains("领证日期", admin.Get("managecp/ShowSoftInfo.aspx?id=" + a));

            const string withdraw = "managecp/UpdateWithdraw.aspx";
            // Withdrawing B sets its TestifyFlag to 2 and records one ES_Withdraw row for the
            // admin, user 1.
            admin.PostBack(withdraw, admin.Get(withdraw), F("txt_sernum", tag + "B", "Button1", "确定"));
            Assert.Equal("2", Col(b, "ES_Reginfo_TestifyFlag"));
            Assert.Equal("1", Db.Scalar("select count(*) from ES_Withdraw where ES_Withdraw_SerNum='" + tag + "B' and ES_Withdraw_UserID=1").ToString());
            Assert.Contains("撤回日期", admin.Get("managecp/ShowSoftInfo.aspx?id=" + b));
        }

        [Fact]
        public void PollingQueryIsRecordedEditedAndConfirmed()
        {
            string tag = Tag();
            NewUser(tag);
            Site user = Site.LoggedIn(tag, "pw");
            const string url = "managecp/AddSelectInfo.aspx";
            // Logged in as the new salesperson, who is the one editing the query below.
            user.PostBack(url, user.Get(url), F("txt_selnum", "Q" + tag, "txt_regnum", "2026SR" + tag, "txt_cname", "权利人" + tag, "txt_softname", "名称" + tag,
                "txt_seldate", "2026-05-01", "ddl_type", "正版", "txt_devname", "u" + tag, "txt_devpwd", "pw", "Button2", "添加"));
            Assert.Contains("成功添加查询信息", user.LastUrl);

            // Fires the grid's Edit command on row 0, which renders that row's text boxes.
            string edit = user.PostBackEvent(url, user.Get(url), "modulelist", "Edit$0", F());
            // Scrapes each edit-row text box (names under modulelist$ctl02$txt_) into post fields,
            // HTML-decoding the attribute values.
            var fields = Regex.Matches(edit, "value=\"([^\"]*)\" name=\"(modulelist\\$ctl02\\$txt_\\w+)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[2].Value, m => WebUtility.HtmlDecode(m.Groups[1].Value));
            fields["modulelist$ctl02$txt_selectnum"] = "Q" + tag + "改";
            // Finds the postback target of the 更新 link inside its __doPostBack call, whose quotes
            // are rendered as &#39;.
            string update = Regex.Match(edit, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">更新").Groups[1].Value;
            // Posts the update with every scraped field, only the query number changed.
            user.PostBackEvent(url, edit, update, "", fields);
            string where = " from ES_PollingSoft where ES_PollingSoftQuery='Q" + tag + "改'";
            // The select date survives the edit round trip, looked up by the renamed query number.
            Assert.Equal("2026-05-01", Convert.ToDateTime(Db.Scalar("select ES_PollingSoftSelDate" + where)).ToString("yyyy-MM-dd"));

            Site admin = Site.LoggedIn();
            string page = admin.Get("managecp/ReviewSelectInfo.aspx");
            // Finds the Button1 in the same table row as the renamed query. The tempered
            // (?:(?!</tr>).)* stops at the row's end, and Singleline lets . cross newlines.
            string button = Regex.Match(page, "Q" + tag + "改</td>(?:(?!</tr>).)*name=\"(modulelist\\$ctl\\d+\\$Button1)\"", RegexOptions.Singleline).Groups[1].Value;
            Assert.Contains("确定提交审核成功", admin.PostBack("managecp/ReviewSelectInfo.aspx", page, F(button, "确定提交")));
            // Confirming sets both ES_PollingSoftRewFlg and ES_PollingSoftRewUser to 1.
            Assert.Equal("1|1", Db.Scalar("select concat(ES_PollingSoftRewFlg,'|',ES_PollingSoftRewUser)" + where));
            // The salesperson's page then shows the query as submitted by the admin.
            Assert.Contains("已提交(管理员)", user.Get(url));
        }

        [Fact]
        public void MaterialsAndSubmissionsByDatesWithExport()
        {
            string tag = Tag();
            int user = NewUser(tag);
            int[] cs = Content(tag);
            // A (April 2) and C (June 1) get the user as reviser. B (April 20) is submitted in
            // range but has no reviser.
            int a = Reg(user, tag + "A", 1, cs, "2026-04-02"), c = Reg(user, tag + "C", 1, cs, "2026-06-01");
            Reg(user, tag + "B", 1, cs, "2026-04-20");
            Db.Execute("update ES_Company_Reginfo set ES_Reginfo_ReviseUserID=" + user + " where ES_Reginfo_ID in (" + a + "," + c + ")");
            Site site = Site.LoggedIn(tag, "pw");
            // An April date range for the salesperson given in ddl_name.
            var dates = F("ddl_name", user.ToString(), "txt_sernum", "", "txt_statedate", "2026-04-01", "txt_enddate", "2026-04-30");

            const string materials = "managecp/CompleteMaterialInfo.aspx";
            // Only A is both in April and revised by the user: B is left out for lacking the
            // reviser and C for its date. Putting Button1 in __EVENTTARGET triggers the search.
            string shown = site.PostBack(materials, site.Get(materials), new Dictionary<string, string>(dates) { { "__EVENTTARGET", "Button1" } });
            Assert.Contains(tag + "A", shown);
            Assert.DoesNotContain(tag + "B", shown);
            Assert.DoesNotContain(tag + "C", shown);
            // The export button returns an HTML table with a 流水号 header and the matching serials
            // as cells.
            string excel = site.PostBack(materials, site.Get(materials), new Dictionary<string, string>(dates) { { "Button2", "导出Excel" } });
            Assert.Contains("<th>流水号</th>", excel);
            Assert.Contains("<td>" + tag + "A</td>", excel);

            const string submitted = "managecp/CompleteReferInfo.aspx";
            // The submissions page filters on salesperson and submit date with ddl_shenhe 3, so A
            // and B appear without regard to the reviser, while June's C does not.
            shown = site.PostBack(submitted, site.Get(submitted), F("ddl_name", user.ToString(), "ddl_shenhe", "3", "txt_statedate", "2026-04-01", "txt_enddate", "2026-04-30",
                "txt_getcersta", "", "txt_getcerend", "", "__EVENTTARGET", "Button1"));
            Assert.Contains(tag + "A", shown);
            Assert.Contains(tag + "B", shown);
            Assert.DoesNotContain(tag + "C", shown);
        }

        [Fact]
        public void TrademarkListNumberReceiptsAndDetails()
        {
            string tag = Tag();
            // Two trademark registrations with separate contents.
            int user = NewUser(tag), id = Reg(user, tag, 3, Content(tag), "2026-05-05"), pending = Reg(user, tag + "P", 3, Content(tag + "P"), "2026-05-06");
            // A NULL certificate date, which the list must still include.
            Db.Execute("update ES_Company_Reginfo set ES_Reginfo_CerDate=null where ES_Reginfo_ID=" + pending);
            Site site = Site.LoggedIn(tag, "pw");
            Assert.Contains("CompTmInfoListJosn.aspx", site.Get("managecp/CompTmInfoList.aspx"));
            // perPage 100000 fetches every row in one page, so the row can be found without
            // paging.
            Assert.Contains(pending, Ids(site.Post("managecp/CompTmInfoListJosn.aspx", F("current", "1", "perPage", "100000"))));
            Assert.Contains(id, Ids(site.Post("managecp/CompTmInfoListJosn.aspx", F("current", "1", "perPage", "100000"))));

            string url = "managecp/AddShangBiaoRegnum.aspx?id=" + id;
            string page = site.Get(url);
            Assert.Contains("名称" + tag, page);
            // Saves the trademark number, status 5 and two images; the empty File3 uploads
            // nothing.
            site.PostBackFiles(url, page, F("txt_tmnum", "TM" + tag, "zhuangtai", "5", "btn_submit", "保存"), Gif, "File1=first" + tag + ".gif", "File2=second" + tag + ".gif", "File3=");
            Assert.Contains("成功添加商标收文信息", site.LastUrl);
            // The trademark number goes into ES_Reginfo_CertificateNo and the status into
            // ES_Reginfo_TestifyFlag.
            Assert.Equal("TM" + tag + "|5", Col(id, "ES_Reginfo_CertificateNo") + "|" + Col(id, "ES_Reginfo_TestifyFlag"));

            // The page lists one deltmimg(id) call per stored image, the first upload first, as
            // the checks below bear out.
            string[] images = Regex.Matches(site.Get(url), "deltmimg\\((\\d+)\\)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(2, images.Length);
            // Deleting an image by id answers "1".
            Assert.Equal("1", site.Get("managecp/GetRegTypeJosn.aspx?type=deltmimg&imgid=" + images[0]));
            string details = site.Get("managecp/ShowshangbiaoInfo.aspx?id=" + id);
            Assert.Contains("TM" + tag, details);
            Assert.Contains("second" + tag + ".gif", details);
            Assert.DoesNotContain("first" + tag + ".gif", details);
        }

        [Fact]
        public void StatisticsPagesAndTheirNumbers()
        {
            string tag = Tag();
            int user = NewUser(tag);
            int[] cs = Content(tag);
            int comp = Id("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag) values ('公司" + tag + "'," + user + ",1)");
            // Two March 2025 registrations and one July 2026, all under the company.
            Reg(user, tag + "A", 1, cs, "2025-03-02", comp);
            Reg(user, tag + "B", 1, cs, "2025-03-20", comp);
            Reg(user, tag + "C", 1, cs, "2026-07-01", comp);
            // Performance for January 2025 (100, 2 packs) and March 2025 (300, 4 packs).
            Db.Execute("insert into ES_Performance (ES_Performance_UserID,ES_Performance_Year,ES_Performance_Month,ES_Performance_Amount,ES_Performance_PackNum) values ("
                + user + ",2025,1,100,2),(" + user + ",2025,3,300,4)");
            Site site = Site.LoggedIn(tag, "pw");
            foreach (string page in new[] { "StatisticsInfo", "StatisticsInfoByNum", "StatisticsInfoBySum", "StatisticsInfoByComp" })
                Assert.Contains("员工" + tag, site.Get("managecp/" + page + ".aspx"));
            Assert.Contains("公司" + tag, site.Get("managecp/StatisticsInfoBycompAndReg.aspx?compid=" + comp));

            string json = "managecp/GetRegTypeJosn.aspx?userid=" + user + "&type=";
            // Twelve monthly slots per year, with empty slots for months without a row: January
            // 100.00, March 300.00.
            Assert.Contains("\"2025\":[100.00,,300.00,,,,,,,,,]", site.Get(json + "getperform&typeid=1"));
            // The same layout for pack counts: 2 and 4.
            Assert.Contains("\"2025\":[2,,4,,,,,,,,,]", site.Get(json + "getperform&typeid=2"));
            string sums = site.Get(json + "getperform&typeid=3");
            // yearcount and yearpricesum are parallel arrays, so the 2025 total sits at the index
            // of "2025年" in yearcount.
            string[] years = Regex.Match(sums, "\"yearcount\":\\[([^\\]]*)\\]").Groups[1].Value.Split(','), totals = Regex.Match(sums, "\"yearpricesum\":\\[([^\\]]*)\\]").Groups[1].Value.Split(',');
            // 100 + 300 = 400.
            Assert.Equal("400", totals[Array.IndexOf(years, "\"2025年\"")]);
            // Registrations per year for each company: 2 in 2025, 1 in 2026.
            Assert.Equal("{\"yearcount\":[\"2025年\",\"2026年\"],\"compname\":[\"公司" + tag + "\"],\"2025年\":[2],\"2026年\":[1]}", site.Get(json + "getcompnum"));
            // Per month, index 2 (March) of 2025 holds 2 and index 6 (July) of 2026 holds 1.
            Assert.Equal("{\"yearcount\":[\"2025年\",\"2026年\"],\"2025年\":[0,0,2,0,0,0,0,0,0,0,0,0],\"2026年\":[0,0,0,0,0,0,1,0,0,0,0,0]}", site.Get(json + "getcompbyid&compid=" + comp));
            // Only checks that the body is shaped like a JSON object.
            Assert.Matches("^\\{.*\\}$", site.Get("managecp/ceshijosn.aspx"));
        }

        [Fact]
        public void LookupsAnswerTheRegistrationPages()
        {
            string tag = Tag();
            // Builds its own type → content → speed chain, so each lookup is keyed by ids made
            // here.
            int type = Id("insert into ES_RegType (ES_RegTypeName,ES_RegTypeFlag) values ('类型" + tag + "',1)");
            int content = Id("insert into ES_RegCont (ES_RegCont_Name,ES_RegCont_Price,ES_RegCont_RegType) values ('内容" + tag + "',300," + type + ")");
            // Remark '15', which getweeking must return as the weeking value.
            int speed = Id("insert into ES_SpeedReg (SpeedReg_Name,SpeedReg_Price,SpeedReg_Remark,SpeedReg_RegContType,SpeedReg_DelFlag) values ('速度" + tag + "',0,'15'," + content + ",1)");
            int issuer = Id("insert into ES_System_Company (Company_Name,Company_Delflag,Company_GeneralTaxpayer) values ('开票" + tag + "',1,1)");
            // File type 0, since only the content and speed matter here.
            int id = Reg(NewUser(tag), tag, 1, new[] { content, speed, 0 }, "2026-06-02");
            Site site = Site.LoggedIn();
            string json = "managecp/GetRegTypeJosn.aspx?type=";
            Assert.Contains("\"ES_RegTypeName\":\"类型" + tag + "\"", site.Get(json + "reg"));
            Assert.Contains("{\"ES_RegCont_ID\":\"" + content + "\",\"ES_RegCont_Name\":\"内容" + tag + "\"", site.Get(json + "regcon&id=" + type));
            Assert.Contains("{\"SpeedReg_ID\":\"" + speed + "\",\"SpeedReg_Name\":\"速度" + tag + "\"", site.Get(json + "gongzuori&id=" + content));
            Assert.Equal("[{\"weeking\":\"15\"}]", site.Get(json + "getweeking&id=" + speed));
            // The leixing lookup returns the registration's own row, serial included.
            Assert.Contains("\"ES_Reginfo_SerialNum\":\"" + tag + "\"", site.Get(json + "leixing&id=" + id));
            // geisoft finds the registration by serial (num) and returns its content name.
            Assert.Contains("\"ES_RegCont_Name\":\"内容" + tag + "\"", site.Get(json + "geisoft&userid=0&num=" + tag));
            Assert.Contains("\"Company_Name\":\"开票" + tag + "\"", site.Get(json + "hetong&id=" + issuer));
        }

        [Fact]
        public void FeeLookupGivesTheContentsFeeAndTheRegistrationsPayments()
        {
            string tag = Tag();
            int[] cs = Content(tag);
            int id = Reg(NewUser(tag), tag, 1, cs, "2026-06-03");
            Site site = Site.LoggedIn();
            Assert.Contains("\"ES_RegCont_Price\":\"250\"", site.Get("managecp/GetRegTypeJosn.aspx?type=feiyong&id=" + cs[0]));
            // Without a payment row the response body is empty.
            Assert.Equal("", site.Get("managecp/GetRegTypeJosn.aspx?type=getprice&softid=" + id));
            // Total 1200, 500 prepaid on 2026-06-04, and FinishNum 0.
            Db.Execute("insert into ES_Company_Payinfo (ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Reginfo_TotalPrice,ES_Payinfo_PrepaidNum,ES_Payinfo_PrepaidDate,ES_Payinfo_FinishNum) values ('"
                + tag + "'," + id + ",1200,500,'2026-06-04',0)");
            // With FinishNum 0, both end fields read "无".
            Assert.Equal("[{\"allprice\":\"1200\",\"starprice\":\"500\",\"starpricedate\":\"2026-06-04\",\"endprice\":\"无\",\"endpricedate\":\"无\"}]",
                site.Get("managecp/GetRegTypeJosn.aspx?type=getprice&softid=" + id));
        }

        [Fact]
        public void WorkingDaysSkipLegalHolidays()
        {
            // A year no other test uses; the endpoint counts calendar days after the start and skips each day the holiday table lists.
            int year = 2100 + new Random().Next(800);
            // May 3 and 4 are active holidays. The May 6 row has Del 1 and is not skipped, as the
            // first check shows.
            Db.Execute("insert into ES_LegalHolidays (ES_LegalHolidays_Rest,ES_LegalHolidays_Flag,ES_LegalHolidays_Del) values ('" + year + "-05-03',1,0),('" + year + "-05-04',1,0),('" + year + "-05-06',1,1)");
            Site site = Site.LoggedIn();
            string url = "managecp/GetRegTypeJosn.aspx?type=getnewdate&weeking=5&starday=" + year + "-05-01";
            // Counting 5 from May 1: 2nd (1), 3rd and 4th skipped, 5th (2), 6th (3), 7th (4), 8th
            // (5).
            Assert.Equal("[{\"newdd\":\"" + year + "-05-08\"}]", site.Get(url));
            // Counting 1 from May 2: the 3rd and 4th are skipped, so the 5th is the first working
            // day.
            Assert.Equal("[{\"newdd\":\"" + year + "-05-05\"}]", site.Get(url.Replace("weeking=5&starday=" + year + "-05-01", "weeking=1&starday=" + year + "-05-02")));
        }

        [Fact]
        public void ReviewAndCertificateFlagsAreWhatTheListsFilterOn()
        {
            string tag = Tag();
            int user = NewUser(tag);
            int id = Reg(user, tag, 1, Content(tag), "2026-06-05");
            // Calls the business layer directly, bypassing the pages.
            var bll = new oa_manage.BLL.ES_Company_Reginfo();
            // Counts the registrations matching the tag as serial and the user as salesperson, for
            // a review filter and a state filter, with 4 in the position the pages fill with
            // payinfo.
            Func<int, int, int> found = (review, state) => bll.FindByInfoInUser("", "", tag, user, review, 4, state, "", "", 0, "", "").Tables[0].Rows.Count;
            // Fresh and unreviewed: review 0 with state 0 matches, review 1 with state 10 does
            // not, and review 3 with state 10 does.
            Assert.Equal("1|0|1", found(0, 0) + "|" + found(1, 10) + "|" + found(3, 10));

            // Marks the row reviewed by user 1 with a remark.
            Assert.True(bll.RewUpdateByID(id, new oa_manage.Model.ES_Company_Reginfo { ES_Reginfo_ReviewID = 1, ES_Reginfo_Review = 1, ES_Reginfo_Remark = "好", ES_Reginfo_ReviewDate = DateTime.Now }));
            Assert.True(bll.UpdateStateFlag(tag, 4));
            // Now reviewed, it drops out of review 0 and matches review 1 with the new state 4.
            Assert.Equal("0|1", found(0, 10) + "|" + found(1, 4));
            Assert.True(bll.UpdateSoftCerBySernum(tag, 7, DateTime.Now.ToString("s")));
            Assert.True(bll.UpdateCertificateFlag(new oa_manage.Model.ES_Company_Reginfo { ES_Reginfo_ID = id, ES_Reginfo_CertificateNo = "SR" + tag, ES_Reginfo_TestifyFlag = 7 }));
            // State 7 replaces 4, so the state filters are exclusive.
            Assert.Equal("1|0", found(1, 7) + "|" + found(1, 4));
            // Setting the certificate state by serial stamps today's date into GetCerDate.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Col(id, "ES_Reginfo_GetCerDate")).Date);
            // State 2 is the withdrawn flag the withdrawal page sets.
            Assert.True(bll.UpdateSoftCerBySernum(tag, 2, DateTime.Now.ToString("s")));
            Assert.Equal(1, found(1, 2));
        }

        [Fact]
        public void EachListsCountAgreesWithItsRows()
        {
            string tag = Tag();
            int user = NewUser(tag);
            int[] cs = Content(tag);
            int comp = Id("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag) values ('公司" + tag + "'," + user + ",1)");
            // i = 0, 1, 2 gives types 1, 3, 1 on July 1–3, so the trademark list also has a row.
            for (int i = 0; i < 3; i++) Reg(user, tag + i, 1 + 2 * (i % 2), cs, "2026-07-0" + (i + 1), comp);
            Site site = Site.LoggedIn(tag, "pw");
            // The title filter 权利人+tag is a prefix of each owner name 权利人+tag+i, so the lists
            // return matches only by partial matching.
            string mine = "?type=find&utitle=" + Uri.EscapeDataString("权利人" + tag) + "&usoftname=&uliushui=&ucerdate=&ugetcerdate=&urewinfo=3&upayinfo=4&ucertype=10";
            var mineFilters = F("current", "0", "title", "权利人" + tag, "softname", "", "liushui", "", "cerdate", "", "getcerdate", "", "rewinfo", "3", "payinfo", "4", "certype", "10");
            string review = "?type=find&utitle=" + Uri.EscapeDataString("权利人" + tag) + "&uliushui=&urewinfo=3&ufeeflg=2&ustateflag=10&uyname=0&ucerdate=&ugetcerdate=";
            var reviewFilters = F("current", "0", "title", "权利人" + tag, "liushui", "", "rewinfo", "3", "feeflg", "2", "stateflag", "10", "yname", "0", "cerdate", "", "getcerdate", "");
            var lists = new[] {
                Tuple.Create("CompSoftInfoListJosn.aspx", F("current", "0")), Tuple.Create("CompSoftInfoListJosn.aspx" + mine, mineFilters),
                Tuple.Create("CompSoftInfoListByIDJosn.aspx?type=all&id=" + comp, F("current", "0")),
                Tuple.Create("CompSoftInfoListByIDJosn.aspx?id=" + comp + mine.Replace("?", "&"), mineFilters),
                Tuple.Create("ReviewSoftInfoListJosn.aspx" + review, reviewFilters), Tuple.Create("SelReviewSoftInfoListJosn.aspx" + review, reviewFilters),
                Tuple.Create("CompTmInfoListJosn.aspx", F("current", "0")) };
            foreach (var list in lists)
            {
                // The count answer for the list's filters, which must be at least one row.
                int count = int.Parse(site.Post("managecp/" + list.Item1, list.Item2));
                Assert.True(count >= 1, list.Item1);
                // One page of 100000 rows must hold exactly that many IDs, so the count and rows
                // queries agree.
                Assert.Equal(count, Ids(site.Post("managecp/" + list.Item1, F("current", "1", "perPage", "100000"))).Length);
            }
        }
    }
}
