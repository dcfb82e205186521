/*
 * Exercises the systemmanage pages through an admin Site session: list pages with an add form and
 * in-row grid editing, a company form with a scanned upload, registration search, moving a
 * registration to another company, date and reviser changes, and the JSON endpoint that resets
 * review and payment state. Registration and Company insert fixture rows directly with SQL; the
 * pages are then driven and the database checked afterwards. EditRow replays what a browser does
 * in an ASP.NET grid: a postback on the row's edit link, then a postback on the update link
 * carrying every editor in the row. Each test marks its rows with a fresh tag so searches and
 * lookups find only its own data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class SystemSettingsTests
    {
        /// <summary>
        /// "s" plus eight hex digits of a new GUID, e.g. "s3f9a0c12"; the DelegateInfo test relies
        /// on its first six characters also being a unique substring.
        /// </summary>
        private static string Tag() { return "s" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Adds Button1 to the caller's dictionary, so the same dictionary reused later still
        /// carries that field; the result message is read from the redirected address.
        /// </summary>
        private static string Add(Site admin, string url, Dictionary<string, string> fields)
        {
            fields["Button1"] = "添加";
            admin.PostBack(url, admin.Get(url), fields);
            return admin.LastUrl;
        }

        /// <summary>Opens the grid row that holds the tag for editing, changes the given fields and posts the update.</summary>
        private static string EditRow(Site admin, string url, string grid, string tag, Dictionary<string, string> values)
        {
            string page = admin.Get(url);
            // Singleline lets a row span lines; First throws if no row contains the tag.
            string row = Regex.Matches(page, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Value).First(r => r.Contains(tag));
            // The row's edit link argument looks like "Edit$3"; posting it with the grid as event
            // target puts that row into edit mode.
            string edit = admin.PostBackEvent(url, page, grid, Regex.Match(row, "Edit\\$\\d+").Value, new Dictionary<string, string>());
            // The update link's __doPostBack arguments come HTML-encoded with &#39; quotes; group
            // 1 is its target, the control whose link text is 更新 or 提交.
            string update = Regex.Match(edit, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">(更新|提交)").Groups[1].Value;
            var fields = new Dictionary<string, string>();
            // Group 1 is input or textarea, group 2 the short field name after "grid$ctlNN$",
            // group 3 the text following the tag; e.g. "modulelist$ctl03$txt_name" gives txt_name.
            foreach (Match m in Regex.Matches(edit, "<(input|textarea)[^>]*name=\"" + grid + "\\$ctl\\d+\\$(\\w+)\"[^>]*>([^<]*)"))
            {
                Match value = Regex.Match(m.Value, "value=\"([^\"]*)\"");
                string name = Regex.Match(m.Value, "name=\"([^\"]+)\"").Groups[1].Value;
                // A field named in values gets the new value under its full name; any other keeps
                // its current value (an input's value attribute, a textarea's text), decoded, so
                // the update does not blank the row's other columns.
                fields[name] = values.ContainsKey(m.Groups[2].Value) ? values[m.Groups[2].Value]
                    : WebUtility.HtmlDecode(m.Groups[1].Value == "input" ? value.Groups[1].Value : m.Groups[3].Value);
            }
            return admin.PostBackEvent(url, edit, update, "", fields);
        }

        private static int Scalar(string sql) { return Convert.ToInt32(Db.Scalar(sql)); }

        /// <summary>A customer company of the admin and one registration under it (the columns the pages read); returns the registration's id.</summary>
        private static int Registration(string tag, int company)
        {
            // The fixture registration has its serial equal to the tag, review 1, money flag 2,
            // manager 1 and delete flag 1, with the company id in ES_Payinfo_CustomID.
            Db.Execute("insert into ES_Company_Reginfo (ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_SoftName,ES_Reginfo_Version,ES_Reginfo_SerialNum,ES_Reginfo_SubDate,ES_Reginfo_CerDate,"
                + "ES_Reginfo_EnteringDate,ES_Reginfo_Review,ES_Reginfo_MoneyFlag,ES_Reginfo_ManageUser_ID,ES_Reginfo_Delfag) values (" + company + ",'著作权人" + tag + "','软件" + tag + "','V1.0','" + tag
                + "','2024-01-02','2024-02-20','2024-01-01',1,2,1,1)");
            return Scalar("select ES_Reginfo_ID from ES_Company_Reginfo where ES_Reginfo_SerialNum='" + tag + "'");
        }

        private static int Company(string name)
        {
            // The company belongs to user 1 with Company_Delflag 1 and is found again by its
            // unique name.
            Db.Execute("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag) values ('" + name + "',1,1)");
            return Scalar("select Company_ID from ES_Company where Company_Name='" + name + "'");
        }

        [Fact]
        public void BankAccountsAreAddedAndEdited()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            Assert.Contains("添加新账户成功", Add(admin, "systemmanage/AccountList.aspx", new Dictionary<string, string> {
                { "A_Name", tag }, { "A_ShowName", "显示" + tag }, { "A_InfoNum", "6222" }, { "A_Bank", "工商银行" } }));
            // Only txt_name is changed; the returned grid must show the new name.
            Assert.Contains("改" + tag, EditRow(admin, "systemmanage/AccountList.aspx", "modulelist", tag, new Dictionary<string, string> { { "txt_name", "改" + tag } }));
            // The bank field was carried through the edit unchanged.
            Assert.Equal("工商银行", Db.Scalar("select Account_BankAccount from ES_Manage_Account where Account_Name='改" + tag + "'"));
        }

        [Fact]
        public void InvoicingCompanyIsAddedWithItsScanListedAndEditedKeepingTheScan()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            var fields = new Dictionary<string, string> {
                { "txt_cname", "开票" + tag }, { "txt_legal", "张三" }, { "txt_address", "北京" }, { "txt_establish", "2010-01-01" }, { "txt_capital", "100" },
                { "txt_regnum", "R1" }, { "ddl_comptype", "1" }, { "txt_cnote", "" }, { "txt_devname", "李四" }, { "txt_devphone", "138" }, { "txt_devtel", "" },
                { "txt_devaddress", "海淀" }, { "btn_submit", "保存" } };
            // Multipart post with one file box "scan" named license.png whose content is "scan"
            // plus the tag.
            admin.PostBackFiles("systemmanage/AddCompInfo.aspx", admin.Get("systemmanage/AddCompInfo.aspx"), fields, System.Text.Encoding.UTF8.GetBytes("scan" + tag), "scan=license.png");
            Assert.Contains("成功添加企业信息", admin.LastUrl);
            // From the list row this pulls the scan's path under upload/ManageFile/<company name>/
            // and the edit link's id; ddl_comptype 1 shows the general-taxpayer text.
            Match row = Regex.Match(admin.Get("systemmanage/CompInfoList.aspx"), "开票" + tag + "</td>.*?是一般纳税人.*?href='/(upload/ManageFile/开票" + tag + "/license.png)'.*?AddCompInfo.aspx\\?id=(\\d+)", RegexOptions.Singleline);
            // The linked scan must return exactly the uploaded bytes.
            Assert.Equal("scan" + tag, admin.Get(row.Groups[1].Value));

            string url = "systemmanage/AddCompInfo.aspx?id=" + row.Groups[2].Value;
            string form = admin.Get(url);
            Assert.Contains("value=\"开票" + tag + "\"", form);
            fields["ddl_comptype"] = "0";
            fields["txt_devname"] = "王五";
            // The edit posts no file box, changing only the taxpayer type to 0 and the delivery
            // contact.
            admin.PostBackFiles(url, form, fields, null);
            Assert.Contains("成功修改企业信息", admin.LastUrl);
            Assert.Contains("不是一般纳税人", admin.Get("systemmanage/CompInfoList.aspx"));
            // The scan column still holds "company/license.png" after an edit without a file.
            Assert.Equal("开票" + tag + "/license.png", Db.Scalar("select Company_Scanning from ES_System_Company where Company_Delivery_Name='王五' and Company_Name='开票" + tag + "'"));
        }

        [Fact]
        public void RegistrationTypesContentsWithFeesAndSpeedsWithPrices()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            Assert.Contains("添加申请类型成功", Add(admin, "systemmanage/RegTypeList.aspx", new Dictionary<string, string> { { "reg_name", "类型" + tag }, { "reg_price", "说明" } }));
            string type = Db.Scalar("select ES_RegTypeID from ES_RegType where ES_RegTypeName='类型" + tag + "'").ToString();
            // The type's name is changed through the grid.
            Assert.Contains("改类型" + tag, EditRow(admin, "systemmanage/RegTypeList.aspx", "modulelist", tag, new Dictionary<string, string> { { "txt_name", "改类型" + tag } }));

            // A fee content is added under the new type with price 300 and an empty note.
            Assert.Contains("添加官费信息成功", Add(admin, "systemmanage/RegisterList.aspx", new Dictionary<string, string> {
                { "reg_type", type }, { "reg_name", "内容" + tag }, { "reg_price", "300" }, { "reg_cont", "" } }));
            // The price goes from 300 to 250; 539 and 540 check the new price and that the content
            // kept its type.
            EditRow(admin, "systemmanage/RegisterList.aspx", "modulelist", tag, new Dictionary<string, string> { { "txt_price", "250" } });
            DataRow content = oa_manage.DBUtility.DbHelperSQL.Query("select * from ES_RegCont where ES_RegCont_Name='内容" + tag + "'").Tables[0].Rows[0];
            Assert.Equal("250", content["ES_RegCont_Price"].ToString());
            Assert.Equal(type, content["ES_RegCont_RegType"].ToString());

            // reg_type here takes the content's id, not the type's.
            Assert.Contains("添加新绩效成功", Add(admin, "systemmanage/SpeedRegList.aspx", new Dictionary<string, string> {
                { "reg_type", content["ES_RegCont_ID"].ToString() }, { "reg_name", "加急" + tag }, { "reg_price", "800" }, { "reg_cont", "10" }, { "ddl_septype", "1" }, { "ddp_ticheng", "1" } }));
            string speeds = EditRow(admin, "systemmanage/SpeedRegList.aspx", "modulelist", tag, new Dictionary<string, string> { { "txt_price", "900" } });
            // The speeds grid shows content name, speed name and the edited price 900 in
            // consecutive cells.
            Assert.Matches("内容" + tag + "</td>\\s*<td>\\s*加急" + tag + "\\s*</td>\\s*<td>\\s*900", speeds);
            // For this form the stored rapid flag must be 1.
            Assert.Equal(1, Scalar("select SpeedReg_RapidFlag from ES_SpeedReg where SpeedReg_Name='加急" + tag + "'"));
        }

        [Fact]
        public void PerformanceGradesAreAddedAndEdited()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            Assert.Contains("添加新绩效成功", Add(admin, "systemmanage/EffectList.aspx", new Dictionary<string, string> {
                { "E_Gread", tag }, { "E_Last", "0" }, { "E_Max", "10000" }, { "E_Rate", "10" }, { "E_Pay", "500" } }));
            // Pay goes from 500 to 600; the row is found by grade and rate 10.
            EditRow(admin, "systemmanage/EffectList.aspx", "modulelist", tag, new Dictionary<string, string> { { "txt_pay", "600" } });
            Assert.Equal(600, Scalar("select effects_Pay from ES_Manage_Effects where effects_Grade='" + tag + "' and effects_Rate=10"));
        }

        [Fact]
        public void DelegateInfoFindsRegistrationsByOwnerNameOrSerial()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            Registration(tag, Company("代理" + tag));
            // Each search field is tried alone: the two name fields get the first six characters
            // of the tag, which occur inside "著作权人"+tag and "软件"+tag, and txt_num gets the full
            // serial.
            foreach (var field in new[] { "txt_cname", "txt_regname", "txt_num" })
            {
                var fields = new Dictionary<string, string> { { "txt_cname", "" }, { "txt_regname", "" }, { "txt_num", "" }, { "btn_sel", "查询" } };
                fields[field] = field == "txt_num" ? tag : tag.Substring(0, 6);
                string found = admin.PostBack("systemmanage/DelegateInfo.aspx", admin.Get("systemmanage/DelegateInfo.aspx"), fields);
                // A hit links to ChangeRegComp.aspx with the serial and shows the company name and
                // the payment text for money flag 2.
                Assert.Contains("ChangeRegComp.aspx?sernum=" + tag, found);
                Assert.Contains("代理" + tag, found);
                Assert.Contains("已结款", found);
            }
            // A session that never logged in must not get the registration back from the same
            // search.
            Site visitor = new Site();
            Assert.DoesNotContain("代理" + tag, visitor.PostBack("systemmanage/DelegateInfo.aspx", visitor.Get("systemmanage/DelegateInfo.aspx"),
                new Dictionary<string, string> { { "txt_cname", "" }, { "txt_regname", "" }, { "txt_num", tag }, { "btn_sel", "查询" } }));
        }

        [Fact]
        public void ChangeRegCompMovesARegistrationToAnotherCompanyOfItsSalesperson()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            int old = Company("甲" + tag), other = Company("乙" + tag);
            int reg = Registration(tag, old);
            string url = "systemmanage/ChangeRegComp.aspx?sernum=" + tag;
            string page = admin.Get(url);
            // The page offers the other company of the same owner as a target.
            Assert.Contains("<option value=\"" + other + "\">乙" + tag, page);
            admin.PostBack(url, page, new Dictionary<string, string> { { "ddl_compinfo", other.ToString() }, { "txt_compid", reg.ToString() }, { "btn_ok", "确定" } });
            Assert.Contains("成功更改代理公司", admin.LastUrl);
            // ES_Payinfo_CustomID now holds the new company's id.
            Assert.Equal(other, Scalar("select ES_Payinfo_CustomID from ES_Company_Reginfo where ES_Reginfo_ID=" + reg));
        }

        [Fact]
        public void MovedRegistrationLeavesTheOldCompanysList()
        {
            string tag = Tag();
            int old = Company("甲" + tag), other = Company("乙" + tag);
            int reg = Registration(tag, old);
            var bll = new oa_manage.BLL.ES_Company_Reginfo();
            // GetListByUserID is called straight on the business layer; the old company's list
            // shrinks from one row to none after UpdateSoftCompID, and the new company's single
            // row is this registration.
            Assert.Single(bll.GetListByUserID(0, old).Tables[0].Rows.Cast<DataRow>());
            Assert.True(bll.UpdateSoftCompID(reg, other));
            Assert.Empty(bll.GetListByUserID(0, old).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(reg.ToString(), Assert.Single(bll.GetListByUserID(1, other).Tables[0].Rows.Cast<DataRow>())["ES_Reginfo_ID"].ToString());
        }

        [Fact]
        public void ChangeSoftDateCorrectsDatesAndAssignsTheMaterialReviser()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            int reg = Registration(tag, Company("代理" + tag));
            // The reviser has group 1 and the Chinese name "材料" plus the tag.
            Db.Execute("insert into ES_ManageUser (ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_GroupID,ManageUser_Status,ManageUser_Num) values ('" + tag + "','x','材料" + tag + "',1,0,0)");
            int reviser = Scalar("select ManageUser_ID from ES_ManageUser where ManageUser_UserName='" + tag + "'");
            string url = "systemmanage/ChangeSoftDate.aspx?sernum=" + tag;
            string page = admin.Get(url);
            // The form shows the fixture's certificate date 2024-02-20.
            Assert.Contains("2024-02-20", page);
            // btn_ok with ddl_name 0 changes only the two dates.
            admin.PostBack(url, page, new Dictionary<string, string> { { "txt_subdate", "2024-03-01" }, { "txt_cardate", "2024-04-10" }, { "txt_compid", reg.ToString() }, { "ddl_name", "0" }, { "btn_ok", "更新日期" } });
            Assert.Contains("成功更新日期", admin.LastUrl);
            // btn_userok is posted with blank dates; the check below proves the dates from the
            // first post survive and only the reviser is set.
            admin.PostBack(url, admin.Get(url), new Dictionary<string, string> { { "txt_subdate", "" }, { "txt_cardate", "" }, { "txt_compid", reg.ToString() }, { "ddl_name", reviser.ToString() }, { "btn_userok", "更新材料人员" } });
            Assert.Contains("更新修改人员成功", admin.LastUrl);
            Assert.Equal("2024-03-01 2024-04-10 " + reviser, Db.Scalar("select concat(date(ES_Reginfo_SubDate),' ',date(ES_Reginfo_CerDate),' ',ES_Reginfo_ReviseUserID) from ES_Company_Reginfo where ES_Reginfo_ID=" + reg));
            // The page then names the reviser.
            Assert.Contains("材料" + tag, admin.Get(url));
        }

        [Fact]
        public void GetAllInfoJosnResetsTheReviewFlagAndThePaymentState()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            int reg = Registration(tag, Company("代理" + tag));
            // A payment row tied to the registration through its running number, which equals the
            // serial, with review 1.
            Db.Execute("insert into ES_Company_Payinfo (ES_Payinfo_RunningNumber,ES_Company_Reginfo_ID,ES_Payinfo_Review) values ('" + tag + "'," + reg + ",1)");
            Assert.Equal("1", admin.Get("systemmanage/GetAllInfoJosn.aspx?type=uprew&rewid=" + reg));
            Assert.Equal("1", admin.Get("systemmanage/GetAllInfoJosn.aspx?type=upmoney&rewid=" + reg));
            // Together, uprew and upmoney leave registration review, money flag and payment review
            // all at 0.
            Assert.Equal("0 0 0", Db.Scalar("select concat(ES_Reginfo_Review,' ',ES_Reginfo_MoneyFlag,' ',ES_Payinfo_Review) from ES_Company_Reginfo, ES_Company_Payinfo where ES_Reginfo_ID=" + reg + " and ES_Payinfo_RunningNumber=ES_Reginfo_SerialNum"));
            string found = admin.PostBack("systemmanage/DelegateInfo.aspx", admin.Get("systemmanage/DelegateInfo.aspx"), new Dictionary<string, string> { { "txt_cname", "" }, { "txt_regname", "" }, { "txt_num", tag }, { "btn_sel", "查询" } });
            // The search now shows the unreviewed and unpaid texts.
            Assert.Contains("未审核", found);
            Assert.Contains("未打款", found);
        }

        [Fact]
        public void ResetPaymentFreesItsBankReceiptAllocations()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            int reg = Registration(tag, Company("代理" + tag)), otherReg = Registration(tag + "b", Company("代理" + tag + "b"));
            Db.Execute("insert into ES_Manage_Account (Account_Name,Account_ShowName) values ('" + tag + "','" + tag + "')");
            // Receipt template for the newest account, with {0} filled by the amount, flag 1 and
            // the tag in ES_PlayMoney_BankInputCount.
            string receipt = "(" + Scalar("select max(Account_ID) from ES_Manage_Account") + ",1,'2024-01-01',{0},1,'" + tag + "')";
            Db.Execute("insert into ES_PlayMoney_Bank (ES_PlayMoney_AccountID,ES_PlayMoney_BankUserID,ES_PlayMoney_BankDate,ES_PlayMoney_BankNum,ES_PlayMoney_BankFlag,ES_PlayMoney_BankInputCount) values "
                + string.Format(receipt, 500) + "," + string.Format(receipt, 300) + "," + string.Format(receipt, 200));
            // The three receipts are taken as the ids first, first+1 and first+2.
            int first = Scalar("select min(ES_PlayMoney_BankID) from ES_PlayMoney_Bank where ES_PlayMoney_BankInputCount='" + tag + "'");
            // Receipts 500 and 300 are allocated to reg, receipt 200 to otherReg.
            Db.Execute("insert into ES_PlayMoney_Bank_RegInfo_Maping (ES_PlayMoney_Bank_RegInfo_BinkID,ES_PlayMoney_Bank_RegInfo_RegID,ES_PlayMoney_Bank_RegInfo_UseValue) values ("
                + first + "," + reg + ",500),(" + (first + 1) + "," + reg + ",300),(" + (first + 2) + "," + otherReg + ",200)");

            Assert.Equal("1", admin.Get("systemmanage/GetAllInfoJosn.aspx?type=upmoney&rewid=" + reg));

            var maping = new oa_manage.BLL.ES_PlayMoney_Bank_RegInfo_Maping();
            // reg's allocations are removed; otherReg's single allocation stays.
            Assert.Empty(maping.GetBinkIDbyRegid(reg).Tables[0].Rows.Cast<DataRow>());
            Assert.Single(maping.GetBinkIDbyRegid(otherReg).Tables[0].Rows.Cast<DataRow>());
            var bank = new oa_manage.BLL.ES_PlayMoney_Bank();
            // The two receipts freed from reg drop to flag 0 while otherReg's receipt keeps 1.
            Assert.Equal(new int?[] { 0, 0, 1 }, new[] { first, first + 1, first + 2 }.Select(id => bank.GetModel(id).ES_PlayMoney_BankFlag).ToArray());
        }

        [Fact]
        public void ReplyMessageAnswersARevisionRequest()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            // An unhandled revision request (Checkflg 0) whose content carries the tag.
            Db.Execute("insert into ES_ApplyRevise (ES_ApplyRevise_Softid,ES_ApplyRevise_UserName,ES_ApplyRevise_DateTime,ES_ApplyRevise_Checkflg,ES_ApplyRevise_Count,ES_ApplyRevise_Delflag) values (1,'业务员','2024-05-01',0,'请改地址" + tag + "',0)");
            // The tempered (?:(?!</tr>).)* keeps the match inside one row, so it starts at the
            // <tr> of the row that holds the tag, which must show the unhandled text.
            Assert.Contains("未处理", Regex.Match(admin.Get("systemmanage/ReplyMessage.aspx"), "<tr[^>]*>(?:(?!</tr>).)*" + tag + ".*?</tr>", RegexOptions.Singleline).Value);
            // The reply is typed into txt_cont of the GridView1 row; the returned list must show
            // it.
            string list = EditRow(admin, "systemmanage/ReplyMessage.aspx", "GridView1", tag, new Dictionary<string, string> { { "txt_cont", "已改好" + tag } });
            Assert.Contains("已改好" + tag, list);
            // The request is marked 1 and its CheckName holds the name the test expects for admin.
            Assert.Equal("1 管理员", Db.Scalar("select concat(ES_ApplyRevise_Checkflg,' ',ES_ApplyRevise_CheckName) from ES_ApplyRevise where ES_ApplyRevise_Count='请改地址" + tag + "'"));
        }
    }
}
