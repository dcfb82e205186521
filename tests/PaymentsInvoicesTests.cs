/*
 * Drives the money pages through a Site: payments, invoice requests and issued invoices,
 * contracts, bank receipts and the finance reports. Each test posts forms, reads the JSON lists,
 * and checks the rows left in the payment, receipt, contract and bank tables. The tests after the
 * rules marker instead call the oa_manage business classes directly. Shared reference rows are
 * inserted once, when the static fields are first used. Every test builds its own registration,
 * payment and other rows around a fresh Tag(), so lookups by tag see only its own data. Count and
 * Rows read the JSON lists, which answer a row count when current is 0 and a page of rows
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.Db;
using static Tests.Forms;

namespace Tests
{
    /// <summary>Payments, invoices, bank receipts, contracts and the finance reports (managecp money pages, financemanage/).</summary>
    public class PaymentsInvoicesTests
    {
        private static string Tag() { return "P" + Guid.NewGuid().ToString("N").Substring(0, 8); }
        /// <summary>
        /// Convert.ToString turns a null result into "" instead of throwing.
        /// </summary>
        private static string One(string sql) { return Convert.ToString(Db.Scalar(sql)); }

        // Reference rows the money pages read and none of them creates: an account, an agency (invoicing) company, a speed, a category, a kind, a material type.
        private static readonly int[] Refs = {
            Id("insert into ES_Manage_Account (Account_Name,Account_ShowName) values ('工行','工行基本户')"),
            Id("insert into ES_System_Company (Company_Name,Company_Delflag,Company_GeneralTaxpayer) values ('代理公司甲',1,1)"),
            Id("insert into ES_SpeedReg (SpeedReg_Name,SpeedReg_Price) values ('30个工作日',0)"),
            Id("insert into ES_RegCont (ES_RegCont_Name) values ('软件著作权')"),
            Id("insert into ES_RegType (ES_RegTypeName) values ('软件登记')"),
            Id("insert into ES_FileType (ES_FileType_Name,ES_FileType_Price) values ('普通材料',100)") };
        /// <summary>
        /// Refs is filled by the static initializer, so every test in one run shares these rows.
        /// Refs[0] is the bank account used by all payments and bank receipts; Refs[1] is the
        /// agency company posted as typenum and stored in ES_Reginfo_Make.
        /// </summary>
        private static int Account { get { return Refs[0]; } }
        private static int Agency { get { return Refs[1]; } }

        /// <summary>
        /// Adds a staff user whose login is tag, password pw and display name 员工+tag. group is
        /// ManageUser_GroupID: the staff-report test uses 1 and 5, and the other tests use 0.
        /// </summary>
        private static int User(string tag, int group)
        {
            return Id("insert into ES_ManageUser (ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_GroupID,ManageUser_Type,ManageUser_Status,ManageUser_Num) values ('"
                + tag + "','pw','员工" + tag + "'," + group + ",0,0,0)");
        }

        /// <summary>A registration with serial = tag, submitted 2024-03-05, of the given salesperson (also its filler and claimer).</summary>
        private static int Reg(string tag, int user = 1, int customer = 0, int fileType = 0)
        {
            // Refs[4] goes into ES_Reginfo_Type, Refs[3] into ES_Reginfo_RegType and Refs[2] into
            // the working-date column. A fileType of 0 falls back to the shared Refs[5]. The row
            // starts unpaid (MoneyFlag 0) with a government price of 300, so Reg("Pabc") yields
            // owner 著作权人Pabc and software 软件Pabc, the names other tests search for.
            return Id("insert into ES_Company_Reginfo (ES_Payinfo_CustomID,ES_Reginfo_CompName,ES_Reginfo_Type,ES_Reginfo_RegType,ES_Reginfo_SoftName,ES_Reginfo_Version,ES_Reginfo_SerialNum,"
                + "ES_Reginfo_WorkingDate,ES_Reginfo_GovPrice,ES_Reginfo_GovBill,ES_Reginfo_SubDate,ES_Reginfo_CerDate,ES_Reginfo_Delfag,ES_Reginfo_Review,ES_Reginfo_ManageUser_ID,ES_Reginfo_EnteringDate,"
                + "ES_Reginfo_MoneyFlag,ES_Reginfo_FileType,ES_Reginfo_FileTypeRewFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_FillUserID,ES_Reginfo_ReviseUserID) values ("
                + customer + ",'著作权人" + tag + "'," + Refs[4] + "," + Refs[3] + ",'软件" + tag + "','V1.0','" + tag + "'," + Refs[2] + ",300,'官费抬头','2024-03-05','2024-04-05',1,1,"
                + user + ",now(),0," + (fileType == 0 ? Refs[5] : fileType) + ",0,0," + user + "," + user + ")");
        }

        /// <summary>A payment record as AddSoftMoney leaves it; finish date null means prepaid only.</summary>
        private static void Pay(int reg, string serial, int total, int profit, string finishDate, int user = 1, int review = 0, int month = 0, string year = "")
        {
            // The prepaid amount is 0 and the whole total is entered as the final amount, both on
            // account Refs[0] and made through the agency company. With the defaults the payment
            // is unreviewed and has no profit month.
            Db.Execute("insert into ES_Company_Payinfo (ES_Company_Reginfo_ID,ES_Payinfo_RunningNumber,ES_Reginfo_TotalPrice,ES_Payinfo_ProfitTotal,ES_Reginfo_Make,ES_Payinfo_PrepaidNum,"
                + "ES_Payinfo_PrepaidAccount,ES_Payinfo_PrepaidDate,ES_Payinfo_FinishNum,ES_Payinfo_FinishAccount,ES_Payinfo_FinishDate,ES_Payinfo_Remark,ES_Payinfo_Review,ES_Payinfo_ManageUser_ID,"
                + "ES_Payinfo_ReportingMonth,ES_Payinfo_ReportingYear) values (" + reg + ",'" + serial + "'," + total + "," + profit + "," + Agency + ",0," + Account + ",'2024-05-01'," + total + ","
                + Account + "," + (finishDate == null ? "null" : "'" + finishDate + "'") + ",'打款备注'," + review + "," + user + "," + month + ",'" + year + "')");
            // Sets the flag the payment form leaves: 1 when only prepaid (finish date null) and 2
            // when completed. SalespersonRecordsThenCompletesAPayment sees the same values after
            // each of its posts.
            Db.Execute("update ES_Company_Reginfo set ES_Reginfo_MoneyFlag=" + (finishDate == null ? 1 : 2) + " where ES_Reginfo_ID=" + reg);
        }

        /// <summary>
        /// Fixed file content sent for every upload in this class.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

        private static string Count(Site site, string url, Dictionary<string, string> filter = null)
        {
            // Copies the filter so the caller's dictionary stays unchanged, then sets current to
            // 0, which makes a list answer its count. A null filter posts current alone.
            var d = new Dictionary<string, string>(filter ?? new Dictionary<string, string>());
            d["current"] = "0";
            return site.Post(url, d);
        }

        private static string Rows(Site site, string url, int page = 1, int perPage = 100)
        {
            // page is 1-based, as every caller asks for page 1 first.
            return site.Post(url, F("current", page.ToString(), "perPage", perPage.ToString()));
        }

        [Fact]
        public void SalespersonRecordsThenCompletesAPayment()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            int reg = Reg(tag);
            string url = "managecp/AddSoftMoney.aspx?id=" + reg;
            var fields = F("txt_devaddress0", "3000", "txt_lirun", "1200", "typenum", Agency.ToString(), "txt_yufujin", "1000", "sel_zhanghu", Account.ToString(),
                "txt_yufudate", "2024-05-01", "txt_weikuan", "", "sel_zhanghu2", "0", "txt_weikuandate", "", "txt_devaddress3", "预付一千", "Button1", "保存");
            // The prepaid scan goes in yufufile under the tag's name; weikuanfile carries no file.
            site.PostBackFiles(url, site.Get(url), fields, Png, "yufufile=" + tag + ".png", "weikuanfile=");
            Assert.Contains("成功添加费用信息", site.LastUrl);
            // A prepaid-only save leaves MoneyFlag 1.
            Assert.Equal("1", One("select ES_Reginfo_MoneyFlag from ES_Company_Reginfo where ES_Reginfo_ID=" + reg));

            string page = site.Get(url);
            Assert.Contains("/" + tag + ".png", page);
            // The reloaded form, now carrying the saved state, adds the 2000 balance on the same
            // account.
            fields["txt_weikuan"] = "2000"; fields["sel_zhanghu2"] = Account.ToString(); fields["txt_weikuandate"] = "2024-06-01"; fields["txt_devaddress3"] = "尾款两千";
            // No new prepaid scan is sent, so the stored one must stay.
            site.PostBackFiles(url, page, fields, Png, "yufufile=", "weikuanfile=");
            Assert.Contains("成功修改费用信息", site.LastUrl);
            Assert.Equal("2", One("select ES_Reginfo_MoneyFlag from ES_Company_Reginfo where ES_Reginfo_ID=" + reg));
            // The concat checks the final amount, the prepaid file name after its last '/', and
            // the user id, giving "2000.00|<tag>.png|1".
            Assert.Equal("2000.00|" + tag + ".png|1", One("select concat(ES_Payinfo_FinishNum,'|',substring_index(ES_Payinfo_PrepaidFile,'/',-1),'|',ES_Payinfo_ManageUser_ID) from ES_Company_Payinfo where ES_Company_Reginfo_ID=" + reg));
        }

        [Fact]
        public void SalespersonRequestsAnInvoiceAndFollowsIt()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            int reg = Reg(tag);
            string url = "managecp/AddReceiptInfo.aspx?regsernum=" + tag;
            var fields = F("txt_sernum", tag, "typenum", Agency.ToString(), "txt_taitou", "抬头" + tag, "txt_money", "3000", "txt_box", "开普票", "Button1", "提交");
            // Pay runs before the form is loaded, and the form must then show the registration's
            // owner.
            Pay(reg, tag, 3000, 1000, "2024-06-01");
            string page = site.Get(url);
            Assert.Contains("著作权人" + tag, page);
            site.PostBack(url, page, fields);
            Assert.Contains("成功添加发票信息", site.LastUrl);
            // A second request for the same serial is refused on the form.
            Assert.Contains("此软件已经记录", site.PostBack(url, site.Get(url), fields));

            string find = "managecp/ReceiptInfoListJosn.aspx?type=find&ucompname=" + tag + "&usernum=&dltype=2";
            Assert.Equal("1", Count(site, find, F("compname", tag, "sernum", "", "dltype", "2")));
            // The request's id is read from the row JSON so the form can be reopened in edit mode.
            string id = Regex.Match(Rows(site, find), "\"ES_Receipt_Reginfo_id\":\"(\\d+)\"").Groups[1].Value;
            url = "managecp/AddReceiptInfo.aspx?id=" + id;
            fields["txt_taitou"] = "新抬头" + tag;
            site.PostBack(url, site.Get(url), fields);
            Assert.Contains("成功修改发票信息", site.LastUrl);
            // The review page must show the edited invoice title.
            Assert.Contains("新抬头" + tag, site.Get("managecp/ReviewReceiptInfo.aspx?sernum=" + tag));
            Assert.Contains("我的发票申请", site.Get("managecp/ReceiptInfoList.aspx"));

            url = "managecp/FindSoftReceiptInfo.aspx";
            // With ddl_name 1, the query form must report the serial as 已录入 now that a request
            // exists.
            string found = site.PostBack(url, site.Get(url), F("txt_sernum", tag, "txt_statedate", "", "txt_enddate", "", "ddl_name", "1", "Button1", "查询"));
            Assert.Contains("已录入", found);
        }

        [Fact]
        public void FinanceIssuesTheInvoiceAndCorrectsOneOfItsFiles()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            int reg = Reg(tag);
            Pay(reg, tag, 3000, 1000, "2024-06-01");
            // Seeds a type 0 invoice request for 3000 under the agency company, as the sales side
            // leaves it.
            Db.Execute("insert into ES_Receipt_Reginfo (ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptType,ES_ReceiptUserID,ES_ReceiptInputDate) values ('抬头"
                + tag + "','" + tag + "',3000,0," + Agency + ",1,now())");
            Assert.Contains("发票申请列表", site.Get("financemanage/FinanceReceiptInfoList.aspx"));
            string find = "financemanage/FinanceReceiptInfoListJosn.aspx?type=find&ucompname=" + tag + "&usernum=&udltype=0&uddlname=&ustatedate=&uenddate=";
            Assert.Equal("1", Count(site, find, F("compname", tag, "sernum", "", "dltype", "0", "ddlname", "", "statedate", "", "enddate", "")));
            Assert.Contains("\"ES_Receipt_Reginfo_Sernum\":\"" + tag + "\"", Rows(site, find));

            // The serial is wrapped in single quotes, the same form UpdateBySernum receives in
            // RegistrationMovesFromUnpaidToPaidToInvoiced.
            string url = "financemanage/FinanceAddReceipt.aspx?sernum='" + tag + "'";
            string page = site.Get(url);
            Assert.Matches("合计</td><td>&nbsp;</td><td>3000</td>", page);
            // Two invoice lines of 1000 and 2000, each with its own scan. fapiao2 is empty, so two
            // ES_Receipt_File rows are expected.
            site.PostBackFiles(url, page, F("txt_taitou", "抬头" + tag, "typenum", Agency.ToString(), "txt_count", "已开", "txt_piaodate0", "2024-07-01", "txt_jiner0", "1000", "txt_piaohao0", tag + "A",
                "txt_piaodate1", "2024-07-02", "txt_jiner1", "2000", "txt_piaohao1", tag + "B", "Button1", "保存"), Png, "fapiao0=" + "a" + tag + ".png", "fapiao1=" + "b" + tag + ".png", "fapiao2=");
            Assert.Contains("成功添加发票信息", site.LastUrl);
            // Issuing moves the request's type from 0 to 1.
            Assert.Equal("1", One("select ES_Receipt_Reginfo_Type from ES_Receipt_Reginfo where ES_Receipt_Reginfo_Sernum='" + tag + "'"));
            Assert.Equal("2", One("select count(*) from ES_Receipt_File f join ES_Receipt_Reginfo r on r.ES_Receipt_ID=f.ES_Receipt_File_ReceiptID where r.ES_Receipt_Reginfo_Sernum='" + tag + "'"));

            Assert.Contains("附件收款清单", site.Get("financemanage/FinanceReceiptList.aspx"));
            find = "financemanage/FinanceReceiptListJosn.aspx?type=find&ucompname=&usernum=" + tag + "B";
            // Invoice number <tag>B finds only the second line; its ES_Receipt_FileID opens the
            // single-invoice edit form.
            Assert.Equal("1", Count(site, find, F("compname", "", "sernum", tag + "B")));
            string file = Regex.Match(Rows(site, find), "\"ES_Receipt_FileID\":\"(\\d+)\"").Groups[1].Value;
            url = "financemanage/FinanceReviewReceInfo.aspx?id=" + file;
            page = site.Get(url);
            Assert.Contains("value=\"抬头" + tag + "\"", page);
            // The edit changes number and amount but sends no new scan.
            site.PostBackFiles(url, page, F("txt_piaohao", tag + "C", "txt_jiner", "2100", "txt_piaodate", "2024-07-03", "txt_taitou", "抬头" + tag, "typenum", Agency.ToString(),
                "txt_count", "已开", "Button1", "保存"), Png, "fapiao=");
            Assert.Contains("更新发票内容成功", site.LastUrl);
            // The image must stay b<tag>.png, giving "<tag>C|2100.00|b<tag>.png".
            Assert.Equal(tag + "C|2100.00|b" + tag + ".png", One("select concat(ES_Receipt_FileNum,'|',ES_Receipt_FileMoney,'|',substring_index(ES_Receipt_FileImg,'/',-1)) from ES_Receipt_File where ES_Receipt_FileID=" + file));
            Assert.Contains(tag + "C", site.Get("managecp/ReviewReceiptInfo.aspx?sernum=" + tag));

            url = "managecp/FindSoftReceiptInfo.aspx";
            // With ddl_name 3, the query form must now report the serial as 已开票.
            Assert.Contains("已开票", site.PostBack(url, site.Get(url), F("txt_sernum", tag, "txt_statedate", "", "txt_enddate", "", "ddl_name", "3", "Button1", "查询")));
        }

        [Fact]
        public void ContractIsAddedScannedListedAndReviewed()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            string url = "managecp/AddCompact.aspx";
            var fields = F("txt_sernum", tag, "typenum", Agency.ToString(), "sel_fapiao", "1", "txt_compname", "客户" + tag, "txt_signum", "8000", "txt_regdate", "2024-03-01", "txt_remark", "备注", "Button2", "保存");
            // The add form saves through Button2, and the new contract is found again by its
            // serial.
            site.PostBack(url, site.Get(url), fields);
            Assert.Contains("成功添加合同信息", site.LastUrl);
            string id = One("select ES_Compact_ID from ES_Compact where ES_Compact_SerNum='" + tag + "'");
            url = "managecp/AddCompact.aspx?id=" + id;
            fields["txt_signum"] = "9000";
            // Reopening with the id and posting 9000 edits the same contract in place.
            site.PostBack(url, site.Get(url), fields);
            Assert.Contains("成功修改合同信息", site.LastUrl);

            url = "managecp/AddCompactFile.aspx?id=" + id;
            // One scan goes in file1; file2 and file3 carry no file.
            site.PostBackFiles(url, site.Get(url), F("Button1", "上传"), Png, "file1=" + tag + ".png", "file2=", "file3=");
            Assert.Contains("成功上传合同扫描件", site.LastUrl);
            Assert.EndsWith("/" + tag + ".png", One("select ES_Compact_File_Srcinfo from ES_Compact_File where ES_Compact_File_CompactID=" + id));

            Assert.Contains("合同列表", site.Get("managecp/CompactList.aspx"));
            string find = "managecp/CompactListJosn.aspx?type=find&utitle=" + tag + "&ucptnum=";
            // The count for this serial must be 1, and its row must hold the edited amount.
            Assert.Equal("1", Count(site, find, F("title", tag, "cptnum", "")));
            Assert.Contains("\"ES_Compact_Amount\":\"9000\"", Rows(site, find));

            url = "financemanage/CompactReview.aspx?id=" + id;
            string page = site.Get(url);
            // Reviewing with sel_revtype 1 stores review flag 1 and reviewer id 1.
            site.PostBack(url, page, F("txt_sernum", tag, "typenum", Agency.ToString(), "sel_fapiao", "1", "txt_compname", "客户" + tag, "txt_signum", "9000", "txt_regdate", "2024-03-01",
                "txt_remark", "备注", "sel_revtype", "1", "txt_revcount", "", "Button2", "审核"));
            Assert.Contains("成功审核合同信息", site.LastUrl);
            Assert.Equal("1|1", One("select concat(ES_Compact_ReviewFlag,'|',ES_Compact_ReviewUserID) from ES_Compact where ES_Compact_ID=" + id));
            // Button1 on the same review page leads back to the contract list.
            Assert.Contains("合同列表", site.PostBack(url, page, F("Button1", "返回")));
        }

        [Fact]
        public void BankReceiptIsEnteredCorrectedListedAndTraced()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            string url = "financemanage/FinanceAddBinkInfo.aspx";
            // A new receipt of 5000.50 on 2023-02-03 on the shared account, with tag as its input
            // note and a scan.
            site.PostBackFiles(url, site.Get(url), F("txt_jiner", "5000.50", "txt_moneydate", "2023-02-03", "typenum", Account.ToString(), "txt_count", tag, "Button1", "保存"), Png, "binkfile=" + tag + ".png");
            Assert.Contains("成功添加银行打款信息", site.LastUrl);
            string id = One("select ES_PlayMoney_BankID from ES_PlayMoney_Bank where ES_PlayMoney_BankInputCount='" + tag + "'");
            url = "financemanage/FinanceAddBinkInfo.aspx?id=" + id;
            string form = site.Get(url);
            Assert.Contains("value=\"5000.50\"", form);
            // The edit sets 5200 and sends no new scan.
            site.PostBackFiles(url, form, F("txt_jiner", "5200", "txt_moneydate", "2023-02-03", "typenum", Account.ToString(), "txt_count", tag, "Button1", "保存"), Png, "binkfile=");
            Assert.Contains("成功修改银行打款信息", site.LastUrl);
            site.PostBackFiles("financemanage/FinanceAddBinkInfo.aspx", site.Get("financemanage/FinanceAddBinkInfo.aspx"), F("txt_jiner", "100", "txt_moneydate", "2023-02-04", "typenum", Account.ToString(), "txt_count", tag + "B", "Button1", "保存"), Png, "binkfile=" + tag + ".png");
            // A second receipt uploads a file with the same name; the two stored paths must
            // differ, so the first receipt's file is not replaced.
            Assert.NotEqual(One("select ES_PlayMoney_BankFile from ES_PlayMoney_Bank where ES_PlayMoney_BankID=" + id), One("select ES_PlayMoney_BankFile from ES_PlayMoney_Bank where ES_PlayMoney_BankInputCount='" + tag + "B'"));
            // The first receipt keeps 5200.00 and its original file name.
            Assert.Equal("5200.00|" + tag + ".png", One("select concat(ES_PlayMoney_BankNum,'|',substring_index(ES_PlayMoney_BankFile,'/',-1)) from ES_PlayMoney_Bank where ES_PlayMoney_BankID=" + id));

            Assert.Contains("工行基本户", site.Get("financemanage/FinanceBinkInfoList.aspx"));
            string find = "financemanage/FinanceBinkInfoListJosn.aspx?type=find&ubinknum=5200&ubinkdate=2023-02-03&uflag=2&ubinktype=" + Account;
            // Other runs may have receipts matching this filter, so the count is not fixed; the
            // rows page must hold exactly that many pagerow entries, one of them this receipt.
            string count = Count(site, find, F("binknum", "5200", "binkdate", "2023-02-03", "flag", "2", "binktype", Account.ToString()));
            Assert.Contains("\"ES_PlayMoney_BankInputCount\":\"" + tag + "\"", Rows(site, find));
            Assert.Equal(count, Regex.Matches(Rows(site, find), "\"pagerow\"").Count.ToString());

            int reg = Reg(tag);
            Pay(reg, tag, 3000, 1000, "2024-06-01");
            // Allocates 1800 of the receipt to a paid registration directly in the mapping table.
            Db.Execute("insert into ES_PlayMoney_Bank_RegInfo_Maping (ES_PlayMoney_Bank_RegInfo_BinkID,ES_PlayMoney_Bank_RegInfo_RegID,ES_PlayMoney_Bank_RegInfo_UseValue) values (" + id + "," + reg + ",1800)");
            // The receipt's review page must show the registration's serial, owner and software,
            // its total of 3000, and the 1800 used.
            Assert.Matches(tag + "</td><td>著作权人" + tag + "</td><td>软件" + tag + "</td>\\s*<td>3000</td><td>1800</td>", site.Get("financemanage/FinanceReviewBinkInfo.aspx?binkid=" + id));
        }

        [Fact]
        public void FinanceReviewsAPaymentAllocatesABankReceiptAndSetsTheProfitMonth()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            int reg = Reg(tag);
            Pay(reg, tag, 3000, 1200, "2024-06-01");
            // An unused 2000 receipt dated 2019-01-02, the date the picker below is opened for.
            int bank = Id("insert into ES_PlayMoney_Bank (ES_PlayMoney_AccountID,ES_PlayMoney_BankNum,ES_PlayMoney_BankDate,ES_PlayMoney_BankUserID,ES_PlayMoney_BankInputCount,ES_PlayMoney_BankFlag) values ("
                + Account + ",2000,'2019-01-02',1,'" + tag + "',0)");
            string pick = site.Get("financemanage/FinanceSelectBinkInfo.aspx?row=1&binkdate=2019-01-02&acctype=" + Account);
            // The picker offers the receipt with its full 2000 still available.
            Assert.Contains("choose('" + bank + "','2000')", pick);
            Assert.Contains("工行基本户", site.Get("financemanage/GetAllInfoJosn.aspx?type=getacc&accid=" + Account));

            string url = "financemanage/ReviewSoftMoney.aspx?id=" + reg;
            string page = site.Get(url, "financemanage/FinanceCompSoftInfoList.aspx");
            // The review form must show a system-computed profit of 2600.
            Assert.Contains("系统计算利润额为：2600", page);
            // The whole 3000 is posted as the final amount and the profit month is June 2024. Row
            // 1 allocates 2000 from the receipt whose id is txt_key1.
            var fields = F("txt_devaddress0", "3000", "txt_lirun", "1200", "typenum", Agency.ToString(), "txt_yufujin", "0", "sel_zhanghu", Account.ToString(), "txt_yufudate", "2024-05-01",
                "txt_weikuan", "3000", "sel_zhanghu2", Account.ToString(), "txt_weikuandate", "2024-06-01", "txt_devaddress3", "打款备注", "txt_review", "同意", "sel_year", "2024", "lirunyue", "6",
                "txt_binkdate1", "2019-01-02", "sel_type1", Account.ToString(), "txt_key1", bank.ToString(), "txt_Sprice1", "2000", "Button1", "审核");
            // File2 carries the final-payment voucher; File1 carries no file.
            Assert.Contains("成功审核信息", site.PostBackFiles(url, page, fields, Png, "File1=", "File2=" + tag + ".png"));
            // Review moves MoneyFlag from 2 to 3.
            Assert.Equal("3", One("select ES_Reginfo_MoneyFlag from ES_Company_Reginfo where ES_Reginfo_ID=" + reg));
            string voucher = One("select ES_Payinfo_FinishFile from ES_Company_Payinfo where ES_Company_Reginfo_ID=" + reg);
            // The voucher must be served from upload/OriginaFile/ under its stored name.
            Assert.Equal(HttpStatusCode.OK, new HttpClient().GetAsync(Site.Root + "upload/OriginaFile/" + voucher).Result.StatusCode);
            // Expects "1|同意|6|2024": reviewed, the review text, and the June 2024 profit month.
            Assert.Equal("1|同意|6|2024", One("select concat(ES_Payinfo_Review,'|',ES_Payinfo_ReviewText,'|',ES_Payinfo_ReportingMonth,'|',ES_Payinfo_ReportingYear) from ES_Company_Payinfo where ES_Company_Reginfo_ID=" + reg));
            // The allocation saved by the review holds UseValue 2000 against this registration.
            Assert.Contains("\"ES_PlayMoney_Bank_RegInfo_UseValue\":\"2000\"", site.Get("financemanage/GetAllInfoJosn.aspx?type=getmoney&compid=" + reg));

            // upend closes the receipt and answers 1; the picker then shows its option disabled.
            Assert.Equal("1", site.Get("financemanage/GetAllInfoJosn.aspx?type=upend&endid=" + bank));
            Assert.Contains("value=\"" + bank + "\" disabled", site.Get("financemanage/FinanceSelectBinkInfo.aspx?row=1&binkdate=2019-01-02&acctype=" + Account));
        }

        [Fact]
        public void FinanceListsPaidRegistrationsAndApprovesMaterialTypes()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            int customer = Id("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag,Company_AddTime) values ('客户" + tag + "',1,1,now())");
            // Both registrations belong to one customer and use material type 3. paid is
            // completed, and prepaid stays prepaid only.
            int paid = Reg(tag, 1, customer, 3), prepaid = Reg(tag + "Y", 1, customer, 3);
            Pay(paid, tag, 3000, 1000, "2024-06-01");
            Pay(prepaid, tag + "Y", 3000, 1000, null);

            Assert.Contains("款项审核列表", site.Get("financemanage/FinanceCompSoftInfoList.aspx"));
            string find = "financemanage/FinanceCompSoftInfoListJosn.aspx?type=find&utitle=" + tag + "&uliushui=&ustardate=&uenddate=&uyname=0";
            // The title tag matches both registrations, but this list must count only 1, the
            // completed one, with its finish date.
            Assert.Equal("1", Count(site, find, F("title", tag, "liushui", "", "stardate", "", "enddate", "", "yname", "0")));
            Assert.Contains("\"FinishDate\":\"2024-06-01\"", Rows(site, find));
            find = "financemanage/FinanceSelectInfoListJosn.aspx?type=find&utitle=" + tag + "&uliushui=&urewinfo=3&ustardate=&uenddate=&uyname=0";
            // The settlement query with rewinfo 3 likewise counts 1 and shows a profit of 1000.00.
            Assert.Equal("1", Count(site, find, F("title", tag, "liushui", "", "rewinfo", "3", "stardate", "", "enddate", "", "yname", "0")));
            Assert.Contains("\"ES_Payinfo_ProfitTotal\":\"1000.00\"", Rows(site, find));
            Assert.Contains("结款登记查询", site.Get("financemanage/FinanceSelectInfoList.aspx"));

            Assert.Contains("客户登记款项", site.Get("financemanage/FinanceCompSoftInfoListByID.aspx?compid=" + customer));
            // The per-customer list counts both registrations, the prepaid one included.
            Assert.Equal("2", Count(site, "financemanage/FinanceCompSoftInfoListByIDJosn.aspx?id=" + customer));
            Assert.Contains("\"Company_Name\":\"客户" + tag + "\"", Rows(site, "financemanage/FinanceCompSoftInfoListByIDJosn.aspx?id=" + customer));

            Assert.Contains("登记查询", site.Get("financemanage/FinanceSelectSoftInfoList.aspx"));
            find = "financemanage/FinanceSelectSoftInfoListJosn.aspx?type=find&utitle=" + tag + "&uliushui=&urewinfo=3&upayinfo=1&ucertype=2&stardate=&enddate=&yname=0";
            // With payinfo 1, the registration query finds only the prepaid one, serial <tag>Y.
            Assert.Equal("1", Count(site, find, F("title", tag, "liushui", "", "rewinfo", "3", "payinfo", "1", "certype", "2", "stardate", "", "enddate", "", "yname", "0")));
            Assert.Contains("\"ES_Reginfo_SerialNum\":\"" + tag + "Y\"", Rows(site, find));

            Assert.Contains("材料类型审核", site.Get("financemanage/FinanceReviewFileType.aspx"));
            find = "financemanage/FinanceReviewFileTypeJosn.aspx?type=find&usoftname=" + tag + "&usernum=&udltype=3&udlshenhe=0&uddlname=&ustatedate=&uenddate=";
            var filter = F("softname", tag, "sernum", "", "dltype", "3", "dlshenhe", "0", "ddlname", "", "statedate", "", "enddate", "");
            // Both registrations have material type 3 (dltype 3) and are unreviewed (dlshenhe 0).
            Assert.Equal("2", Count(site, find, filter));
            // upstate takes a comma-separated list of serials and reviews them all; the same
            // filter with dlshenhe 1 then counts both.
            Assert.Contains("成功审核", site.Get("financemanage/FinanceReviewFileTypeJosn.aspx?type=upstate&sernum=" + tag + "," + tag + "Y"));
            filter["dlshenhe"] = "1";
            Assert.Equal("2", Count(site, find.Replace("udlshenhe=0", "udlshenhe=1"), filter));
        }

        [Fact]
        public void OfficialFeeInvoicesShowWithTheirTotals()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            Reg(tag);
            // Two official-fee payments of 300 and 250 for the one serial.
            Db.Execute("insert into ES_FeeInvoice (FeeInvoice_SerNum,FeeInvoice_Payment,FeeInvoice_FillDate,FeeInvoice_PaymentMount,FeeInvoice_GovBill) values ('" + tag + "','JK1','2024-04-01',300,'抬头'),('"
                + tag + "','JK2','2024-04-02',250,'抬头')");
            string url = "financemanage/FinanceReviewGroprice.aspx";
            string page = site.PostBack(url, site.Get(url), F("txt_sernum", tag, "txt_jiaoma", "", "txt_taitou", "", "ddl_name", "0", "txt_statedate", "", "txt_enddate", "", "Button1", "查询"));
            // Each payment appears as one row with the serial.
            Assert.Equal(2, Regex.Matches(page, "<td>" + tag + "</td>").Count);
            // The total row must end with 550, which is 300 + 250, after the fixed run of empty
            // cells.
            Assert.Matches("合计(</td><td>&nbsp;){5}</td><td>600</td>(<td>&nbsp;</td>){2}<td>550</td>", page);
        }

        [Fact]
        public void MonthlyProfitReportIsShownExportedSavedAndCharted()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            // other has no payments, so saving its month shows what an empty month stores.
            int user = User(tag, 0), other = User(tag + "B", 0);
            Pay(Reg(tag, user), tag, 3000, 1200, "2024-06-01", user, 1, 6, "2024");
            // Two reviewed June 2024 payments with profits 1200 and 800, so the month totals 2000
            // over 2 packages.
            Pay(Reg(tag + "B", user), tag + "B", 2000, 800, "2024-06-20", user, 1, 6, "2024");
            string url = "financemanage/script/CompleteBusinessInfo.aspx";
            var fields = F("ddl_name", user.ToString(), "sel_year", "2024", "ddl_Month", "6", "Button1", "查询");
            string page = site.PostBack(url, site.Get(url), fields);
            Assert.Contains("id=\"lab_count\">2000<", page);
            Assert.Contains("id=\"lab_packnum\">2<", page);

            // Only the export button is named, with the same filters, and its answer contains the
            // report table.
            fields.Remove("Button1"); fields["Button2"] = "导出Excel";
            Assert.Contains("<td>软件" + tag + "B</td>", site.PostBack(url, page, fields));
            fields.Remove("Button2"); fields["btn_addnum"] = "保存本月利润";
            // The first save adds the month's row with 2000.00 and 2 packages; the same post again
            // updates it.
            Assert.Contains("成功添加2024-6利润", site.PostBack(url, page, fields));
            Assert.Equal("2000.00|2", One("select concat(ES_Performance_Amount,'|',ES_Performance_PackNum) from ES_Performance where ES_Performance_UserID=" + user));
            Assert.Contains("成功更新2024-6利润", site.PostBack(url, page, fields));
            fields["ddl_name"] = other.ToString();
            // Saving for other still adds a row, holding 0.00 and 0.
            Assert.Contains("成功添加2024-6利润", site.PostBack(url, page, fields));
            Assert.Equal("0.00|0", One("select concat(ES_Performance_Amount,'|',ES_Performance_PackNum) from ES_Performance where ES_Performance_UserID=" + other));

            // The per-user chart data must contain 2000 in this user's amount series (getnum 1)
            // and 2 in the package series (getnum 2), at whatever position the month takes.
            Assert.Matches("\"员工" + tag + "\":\\[(\\d+,)*2000(,\\d+)*\\]", site.Get("financemanage/GetAllInfoJosn.aspx?type=usersum&getnum=1"));
            Assert.Matches("\"员工" + tag + "\":\\[(\\d+,)*2(,\\d+)*\\]", site.Get("financemanage/GetAllInfoJosn.aspx?type=usersum&getnum=2"));
            Assert.Contains("\"yearcount\":[", site.Get("financemanage/GetAllInfoJosn.aspx?type=yearsum&getnum=1"));
            // Each chart page must fetch its data from GetAllInfoJosn.
            foreach (string chart in new[] { "StatisticsInfoByUserSum", "StatisticsInfoByYearSum", "StatisticsInfoByYearNum", "StatisticsInfoByPackNum" })
                Assert.Contains("GetAllInfoJosn.aspx?type=", site.Get("financemanage/" + chart + ".aspx"));
        }

        [Fact]
        public void StaffReportsFindTheirRegistrationsAndCustomers()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            // material (group 1) and submitter (group 5) each own a registration; material also
            // owns a customer added 2024-03-05.
            int material = User(tag + "M", 1), submitter = User(tag + "S", 5);
            Reg(tag + "M", material);
            Reg(tag + "S", submitter);
            Id("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag,Company_AddTime) values ('客户" + tag + "'," + material + ",1,'2024-03-05')");

            string url = "financemanage/CompleteMaterialInfo.aspx";
            // Each report form is posted with the user and dates and must list that user's
            // registration.
            Assert.Contains("软件" + tag + "M", site.PostBack(url, site.Get(url), F("ddl_name", material.ToString(), "txt_statedate", "", "txt_enddate", "", "Button1", "查询")));
            url = "financemanage/CompleteReferInfo.aspx";
            Assert.Contains("软件" + tag + "S", site.PostBack(url, site.Get(url), F("ddl_name", submitter.ToString(), "ddl_shenhe", "1", "txt_statedate", "2024-03-01",
                "txt_enddate", "2024-03-31", "txt_getcersta", "", "txt_getcerend", "", "Button1", "查询")));
            url = "financemanage/CompleteRegStatistics.aspx";
            // Filters by the type Reg writes, Refs[4], over the single submit day 2024-03-05.
            Assert.Contains("软件" + tag + "S", site.PostBack(url, site.Get(url), F("ddl_name", Refs[4].ToString(), "ddl_regtype", "0", "txt_statedate", "2024-03-05",
                "txt_enddate", "2024-03-05", "Button1", "统计")));
            url = "financemanage/FindJoinCompNum.aspx";
            // material is moved to group 0 before the customer query, which must then list its
            // customer.
            Db.Execute("update ES_ManageUser set ManageUser_GroupID=0 where ManageUser_ID=" + material);
            Assert.Contains("客户" + tag, site.PostBack(url, site.Get(url), F("ddl_name", material.ToString(), "ddl_regtype", "0", "txt_statedate", "2024-03-01", "txt_enddate", "2024-03-31", "Button1", "查询")));
            url = "financemanage/FindStatistics.aspx";
            // The monthly statistics answer must link to the per-user detail page.
            Assert.Contains("StatisticsInfoByNum.aspx?userid=" + material, site.PostBack(url, site.Get(url), F("ddl_name", material.ToString(), "ddl_Month", "2", "Button1", "统计")));
            Assert.Contains("更新信息状态", site.Get("financemanage/FinanceUpdateInfoStytel.aspx"));
            // The status-update JSON endpoint answers with an empty body.
            Assert.Equal("", site.Get("financemanage/FinanceUpdateInfoStytelJosn.aspx"));
        }

        [Fact]
        public void WebServiceAnswersASalespersonsProfitOverTheDates()
        {
            string tag = Tag();
            int user = User(tag, 0);
            // The registrations belong to user 1 while the payments carry user, so the answer
            // follows the payment's user. Profits are 1200, 700 and 500, finished on 06-01, 06-30
            // and 07-01.
            Pay(Reg(tag), tag, 3000, 1200, "2024-06-01", user);
            Pay(Reg(tag + "B"), tag + "B", 2000, 700, "2024-06-30", user);
            Pay(Reg(tag + "C"), tag + "C", 2000, 500, "2024-07-01", user);
            string soap = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<GetUserPriceInfo xmlns=\"http://tempuri.org/\"><mixdate>2024-06-01</mixdate><maxdate>2024-06-30</maxdate><userid>" + user + "</userid></GetUserPriceInfo></soap:Body></soap:Envelope>";
            var content = new StringContent(soap, System.Text.Encoding.UTF8, "text/xml");
            content.Headers.Add("SOAPAction", "\"http://tempuri.org/GetUserPriceInfo\"");
            string answer = new HttpClient().PostAsync(Site.Root + "getuserprice.asmx", content).Result.Content.ReadAsStringAsync().Result;
            // The range includes both end days and leaves out July: 1200 + 700 = 1900.
            Assert.Contains("<GetUserPriceInfoResult>1900</GetUserPriceInfoResult>", answer);
        }

        // ---- rules ----

        [Fact]
        public void BankReceiptRemainderIsItsAmountLessItsAllocations()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            int bank = Id("insert into ES_PlayMoney_Bank (ES_PlayMoney_AccountID,ES_PlayMoney_BankNum,ES_PlayMoney_BankDate,ES_PlayMoney_BankUserID,ES_PlayMoney_BankInputCount,ES_PlayMoney_BankFlag) values ("
                + Account + ",5000,'2018-08-08',1,'" + tag + "',0)");
            var maping = new oa_manage.BLL.ES_PlayMoney_Bank_RegInfo_Maping();
            foreach (int use in new[] { 1200, 800 })
                maping.Add(new oa_manage.Model.ES_PlayMoney_Bank_RegInfo_Maping { ES_PlayMoney_Bank_RegInfo_BinkID = bank, ES_PlayMoney_Bank_RegInfo_RegID = Reg(tag + use), ES_PlayMoney_Bank_RegInfo_UseValue = use });
            string pick = site.Get("financemanage/FinanceSelectBinkInfo.aspx?row=1&binkdate=2018-08-08&acctype=" + Account);
            // The picker offers what remains, 5000 - 1200 - 800 = 3000, and marks the receipt
            // 未使用完.
            Assert.Contains("choose('" + bank + "','3000')", pick);
            Assert.Contains("未使用完", pick);
            // The review page shows the receipt's 5000 twice with both allocations in place.
            Assert.Equal(2, Regex.Matches(site.Get("financemanage/FinanceReviewBinkInfo.aspx?binkid=" + bank), "<td>5000</td>").Count);
        }

        [Fact]
        public void RegistrationMovesFromUnpaidToPaidToInvoiced()
        {
            string tag = Tag();
            int reg = Reg(tag);
            var regs = new oa_manage.BLL.ES_Company_Reginfo();
            var requests = new oa_manage.BLL.ES_Receipt_Reginfo();
            // True when the first table has a row whose serial is this test's tag.
            Func<DataSet, bool> has = ds => ds.Tables[0].Rows.Cast<DataRow>().Any(r => r["ES_Reginfo_SerialNum"].ToString() == tag);
            // An unpaid registration is absent from the paid list but listed as having no invoice
            // request.
            Assert.False(has(regs.GetListsoftInfo()));
            Assert.True(has(requests.GetRecNotSoftInfo(tag, "", "")));

            Pay(reg, tag, 3000, 1000, null);
            // Prepaid only (MoneyFlag 1) still keeps it out of the paid list.
            Assert.False(has(regs.GetListsoftInfo()));
            Db.Execute("update ES_Company_Payinfo set ES_Payinfo_FinishDate='2024-06-01' where ES_Company_Reginfo_ID=" + reg);
            regs.UpdateMoneyFlag(reg, 2);
            // A finish date plus MoneyFlag 2 brings it into the paid list.
            Assert.True(has(regs.GetListsoftInfo()));

            requests.Add(new oa_manage.Model.ES_Receipt_Reginfo { ES_Receipt_Reginfo_Sernum = tag, ES_Receipt_Reginfo_Type = 0, ES_ReceiptUserID = 1, ES_ReceiptInputDate = DateTime.Now });
            Assert.Equal("0", requests.GetRecSoftInfo(tag, "", "").Tables[0].Rows[0]["ES_Receipt_Reginfo_Type"].ToString());
            // A request of type 0 is stored, yet the registration still counts as not invoiced.
            Assert.True(has(requests.GetRecNotSoftInfo(tag, "", "")));
            // The serial is passed in quotes; setting type 1 removes the registration from the
            // not-invoiced list.
            requests.UpdateBySernum(1, 1, "'" + tag + "'");
            Assert.Equal("1", requests.GetRecSoftInfo(tag, "", "").Tables[0].Rows[0]["ES_Receipt_Reginfo_Type"].ToString());
            Assert.False(has(requests.GetRecNotSoftInfo(tag, "", "")));
        }

        [Fact]
        public void MonthsProfitTotalsOnlyThatMonthsReviewedPayments()
        {
            string tag = Tag();
            int user = User(tag, 0);
            // Only <tag>1 and <tag>2 are reviewed June 2024 payments. <tag>3 is unreviewed, <tag>4
            // is July and <tag>5 is 2023, so their 300, 700 and 900 must be left out.
            Pay(Reg(tag + "1", user), tag + "1", 3000, 1000, "2024-06-01", user, 1, 6, "2024");
            Pay(Reg(tag + "2", user), tag + "2", 3000, 500, "2024-06-02", user, 1, 6, "2024");
            Pay(Reg(tag + "3", user), tag + "3", 3000, 300, "2024-06-03", user, 0, 6, "2024");
            Pay(Reg(tag + "4", user), tag + "4", 3000, 700, "2024-07-01", user, 1, 7, "2024");
            Pay(Reg(tag + "5", user), tag + "5", 3000, 900, "2023-06-01", user, 1, 6, "2023");
            DataTable rows = new oa_manage.BLL.ES_Company_Reginfo().GetBusineSoftInfoByUser(user, "", "", 6, 1, 3, "2024").Tables[0];
            // 1000 + 500 = 1500, summed from column 13, which the next line pins as the profit
            // column.
            Assert.Equal(1500, rows.Rows.Cast<DataRow>().Sum(r => Convert.ToInt32(r[13])));
            Assert.Equal("ES_Payinfo_ProfitTotal", rows.Columns[13].ColumnName);
        }

        [Fact]
        public void ListCountsAgreeWithTheirRowsPageByPage()
        {
            Site site = Site.LoggedIn();
            string tag = Tag();
            for (int i = 0; i < 3; i++)
            {
                // Three registrations of material type 2, each paid, with an invoice request and
                // an unreviewed contract, so each list below has rows.
                int reg = Reg(tag + i, 1, 0, 2);
                Pay(reg, tag + i, 3000, 1000, "2024-06-0" + (i + 1));
                Db.Execute("insert into ES_Receipt_Reginfo (ES_Receipt_Reginfo_CopName,ES_Receipt_Reginfo_Sernum,ES_Receipt_Reginfo_Money,ES_Receipt_Reginfo_Type,ES_ReceiptType,ES_ReceiptUserID,ES_ReceiptInputDate) values ('抬头"
                    + tag + "','" + tag + i + "',3000,0," + Agency + ",1,now())");
                Db.Execute("insert into ES_Compact (ES_Compact_SerNum,ES_Compact_SignDate,ES_Compact_CompName,ES_Compact_Amount,ES_Compact_UserID,ES_Compact_ReviewFlag) values ('" + tag + i + "','2024-01-01','客户',1,1,0)");
            }
            foreach (string list in new[] { "financemanage/FinanceReceiptInfoListJosn.aspx", "managecp/ReceiptInfoListJosn.aspx", "managecp/CompactListJosn.aspx?type=all",
                "financemanage/FinanceCompSoftInfoListJosn.aspx", "financemanage/FinanceReviewFileTypeJosn.aspx", "financemanage/FinanceBinkInfoListJosn.aspx", "financemanage/FinanceReceiptListJosn.aspx" })
            {
                int count = Convert.ToInt32(Count(site, list));
                // count + 10 per page lets one page hold every row; each flat {...} object is one
                // row.
                var all = Regex.Matches(Rows(site, list, 1, count + 10), "\\{[^{}]*\\}").Cast<Match>().Select(m => m.Value).ToList();
                // The number of row objects must equal the list's count.
                Assert.True(count == all.Count, list + ": count " + count + ", rows " + all.Count);
                if (list.Contains("FinanceCompSoftInfoList") || list.Contains("FinanceBinkInfoList")) continue; // paged by date: rows of one date have no fixed order
                var paged = Regex.Matches(Rows(site, list, 1, 2) + Rows(site, list, 2, 2), "\\{[^{}]*\\}").Cast<Match>().Select(m => m.Value);
                // Two pages of two rows, joined, must match the first four rows of the full page,
                // so paging neither skips nor repeats rows.
                Assert.True(all.Take(4).SequenceEqual(paged), list + ": pages 1 and 2 of 2 differ from the first 4 rows");
            }
        }
    }
}
