/*
 * Exercises the sendmail pages through an admin Site session: sender mailboxes, recipients under a
 * mailbox, and templates with an uploaded attachment. Helpers GET each form first so the post
 * carries the page's hidden fields, then read success from the redirected address and the new
 * row's id from the database. Every test stamps its rows with a fresh tag so lookups by text find
 * only its own data. The sending test then searches the SMTP server's drop folder for the
 * delivered messages and decodes their encoded headers and base64 parts before matching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class MailTests
    {
        /// <summary>
        /// "m" plus the first eight hex digits of a new GUID, e.g. "m3f9a0c12": nine characters
        /// used as a unique marker in addresses, titles and names.
        /// </summary>
        private static string Tag() { return "m" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// The flag goes into ddl_type; the list test shows "1" as one status text and "0" as the
        /// other.
        /// </summary>
        private static Dictionary<string, string> Mailbox(string address, string showName, string flag)
        {
            return new Dictionary<string, string> {
                { "txt_mail", address }, { "ddl_type", flag }, { "txt_host", "127.0.0.1" }, { "txt_showname", showName }, { "txt_username", "u" },
                { "txt_pwd", "p" }, { "txt_compname", "公司" }, { "txt_address", "地址" }, { "txt_linkname", "张三" }, { "txt_tel", "1" }, { "txt_phone", "2" },
                { "txt_url", "http://x" }, { "btn_submit", "保存" } };
        }

        private static string AddMailbox(Site site, string tag)
        {
            // The add page redirects with its result message in the address, so success is checked
            // on LastUrl rather than on the page body.
            site.PostBack("sendmail/setmailinfo.aspx", site.Get("sendmail/setmailinfo.aspx"), Mailbox(tag + "@example.com", "销售" + tag, "1"));
            Assert.Contains("成功添加发件人信息", site.LastUrl);
            // The address is unique to this tag, so it finds exactly the mailbox just added.
            return Db.Scalar("select ES_SetMailInfo_ID from ES_SetMailInfo where ES_SetMailInfo_Address='" + tag + "@example.com'").ToString();
        }

        /// <summary>
        /// setid goes into ddl_email and decides which sender mailbox the recipient belongs to;
        /// flag goes into ddl_succ.
        /// </summary>
        private static Dictionary<string, string> Recipient(string setid, string mail, string company, string flag)
        {
            return new Dictionary<string, string> {
                { "ddl_email", setid }, { "txt_mail", mail }, { "ddl_type", "0" }, { "ddl_succ", flag }, { "pingjia_id", "3" }, { "txt_compname", company },
                { "txt_address", "地址" }, { "txt_linkname", "李四" }, { "txt_tel", "1" }, { "txt_phone", "2" }, { "btn_submit", "保存" } };
        }

        private static string AddRecipient(Site site, string setid, string mail)
        {
            // The setid query value opens the recipient form under that mailbox.
            string url = "sendmail/sendmailinfo.aspx?setid=" + setid;
            site.PostBack(url, site.Get(url), Recipient(setid, mail, "客户" + mail, "1"));
            Assert.Contains("成功添加收件人信息", site.LastUrl);
            return Db.Scalar("select ES_SendMailInfo_ID from ES_SendMailInfo where ES_SendMailInfo_Mail='" + mail + "'").ToString();
        }

        /// <summary>Posts mailtemplet.aspx's form (title, editor text, an optional attachment); returns the address reached.</summary>
        private static string SaveTemplate(Site site, string url, string title, string body, string fileName, string content)
        {
            var fields = new Dictionary<string, string> { { "txt_title", title }, { "FCKeditor1", body }, { "btn_submit", "保存" } };
            // Without a file name the post carries no file box at all, so an edit keeps whatever
            // attachment is already stored; otherwise the single box is txt_file.
            if (fileName == null) site.PostBackFiles(url, site.Get(url), fields, null);
            else site.PostBackFiles(url, site.Get(url), fields, Encoding.UTF8.GetBytes(content), "txt_file=" + fileName);
            return site.LastUrl;
        }

        private static string AddTemplate(Site site, string tag)
        {
            // A saved template redirects to an address containing "z=yes&oldurl=mailtemp"; the
            // attachment is named tag.txt and holds "附件" plus the tag.
            Assert.Contains("z=yes&oldurl=mailtemp", SaveTemplate(site, "sendmail/mailtemplet.aspx", "通知" + tag, "<p>您好，<b>" + tag + "</b></p>", tag + ".txt", "附件" + tag));
            return Db.Scalar("select MailTemp_ID from ES_MailTemp where MailTemp_Title='通知" + tag + "'").ToString();
        }

        /// <summary>The message the SMTP server kept for a recipient (its quoted-printable header words and base64 parts decoded), or null.</summary>
        private static string Arrived(string recipient, string tag)
        {
            // Delivered messages are read as files from .run/mail/new, two directories above the
            // test's base directory.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".run", "mail", "new");
            // Only files whose X-RcptTo header names the recipient are considered.
            foreach (string raw in Directory.GetFiles(folder).Select(File.ReadAllText).Where(t => t.Contains("X-RcptTo: " + recipient)))
            {
                // Decodes each lowercase "=?utf-8?Q?…?=" word: underscores become spaces, each =XX
                // becomes that hex byte and every other character its ASCII byte, then the bytes
                // are read as UTF-8; "Hi_=41" becomes "Hi A".
                string text = Regex.Replace(raw, @"=\?utf-8\?Q\?([^?]*)\?=", m => Encoding.UTF8.GetString(Regex.Matches(m.Groups[1].Value.Replace('_', ' '), "=([0-9A-F]{2})|.")
                    .Cast<Match>().SelectMany(c => c.Groups[1].Success ? new[] { Convert.ToByte(c.Groups[1].Value, 16) } : Encoding.ASCII.GetBytes(c.Value)).ToArray()));
                // Each base64 part, case-insensitive and across lines, is taken from the blank
                // line after its header, stripped of whitespace, decoded as UTF-8 and appended to
                // the text.
                foreach (Match part in Regex.Matches(raw, @"(?is)content-transfer-encoding: base64.*?\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)"))
                    text += "\n" + Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(part.Groups[1].Value, @"\s", "")));
                // copy@localhost collects mail from every run, so the tag picks out this test's
                // message; null means none matched.
                if (text.Contains(tag)) return text;
            }
            return null;
        }

        [Fact]
        public void SenderMailboxIsAddedEditedAndListed()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            string id = AddMailbox(admin, tag);
            // A mailbox saved with flag "1" is listed with its address, display name, host,
            // company and one status text in consecutive cells.
            Assert.Contains(tag + "@example.com</td><td>销售" + tag + "</td><td>127.0.0.1</td><td>公司</td><td>正常使用", admin.Get("sendmail/mailinfolist.aspx"));
            string url = "sendmail/setmailinfo.aspx?id=" + id;
            string form = admin.Get(url);
            // The edit form comes back filled in with the stored host.
            Assert.Contains("value=\"127.0.0.1\"", form);
            admin.PostBack(url, form, Mailbox(tag + "@example.com", "改" + tag, "0"));
            Assert.Contains("成功修改发件人信息", admin.LastUrl);
            // Saving with flag "0" changes the display name and switches the row to the other
            // status text.
            Assert.Contains("改" + tag + "</td><td>127.0.0.1</td><td>公司</td><td>停用邮箱", admin.Get("sendmail/mailinfolist.aspx"));
        }

        [Fact]
        public void RecipientIsAddedToAMailboxEditedWithItsCallsAndListed()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            string setid = AddMailbox(admin, tag);
            string id = AddRecipient(admin, setid, tag + "@customer.com");
            // The recipient row shows mail, company, contact, phone and the status texts for
            // ddl_type 0 and ddl_succ 1.
            Assert.Contains(tag + "@customer.com</td><td>客户" + tag + "@customer.com</td><td>李四</td><td>1</td><td>直接客户</td><td>有意向客户", admin.Get("sendmail/tomailinfolist.aspx?id=" + setid));
            // A call record with CooperFlae 4, linked to the recipient id and user 1, so the edit
            // page has a call to list.
            Db.Execute("insert into ES_CustomerInformation_Call(ES_CustomerInformation_Call_CoustID,ES_CustomerInformation_Call_Datetime,ES_CustomerInformation_Call_Content,"
                + "ES_CustomerInformation_Call_NextDate,ES_CustomerInformation_Call_UserID,ES_CustomerInformation_Call_CooperFlae) values (" + id + ",now(),'谈价格" + tag + "',now(),1,4)");
            string url = "sendmail/sendmailinfo.aspx?id=" + id;
            string form = admin.Get(url);
            Assert.Contains("谈价格" + tag, form);
            // The edit page lists the call, ending its row with the status text for CooperFlae 4.
            Assert.Contains("正在洽谈客户</td></tr>", form);
            admin.PostBack(url, form, Recipient(setid, tag + "@customer.com", "改名" + tag, "2"));
            Assert.Contains("成功修改收件人信息", admin.LastUrl);
            // The edited flag "2" is stored on the recipient row.
            Assert.Equal("2", Db.Scalar("select ES_SendMailInfo_Flag from ES_SendMailInfo where ES_SendMailInfo_ID=" + id).ToString());
            Assert.Contains("<td>改名" + tag + "</td>", admin.Get("sendmail/sendmailinfolist.aspx"));
            string other = AddMailbox(admin, tag + "b");
            url = "sendmail/sendmailinfo.aspx?setid=" + setid;
            // The form is opened under the first mailbox but ddl_email names the second; the
            // stored mailbox id must follow the dropdown, not the query value.
            admin.PostBack(url, admin.Get(url), Recipient(other, "b" + tag + "@customer.com", "客户", "1"));
            Assert.Equal(other, Db.Scalar("select ES_SetMailInfo_ID from ES_SendMailInfo where ES_SendMailInfo_Mail='b" + tag + "@customer.com'").ToString());
        }

        [Fact]
        public void TemplateIsAddedWithItsAttachmentEditedAndPreviewed()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            string id = AddTemplate(admin, tag);
            // The stored file name is the path of the upload under upload/MailTemp, and fetching
            // it must return the uploaded text.
            string file = Db.Scalar("select MailTemp_File from ES_MailTemp where MailTemp_ID=" + id).ToString();
            Assert.Equal("附件" + tag, admin.Get("upload/MailTemp/" + file));
            Assert.Contains("<td>通知" + tag + "</td><td>" + file + "</td>", admin.Get("sendmail/mailtemplist.aspx"));
            string url = "sendmail/mailtemplet.aspx?id=" + id;
            // The edit page puts the stored HTML body, escaped, inside its textarea.
            Assert.Contains("&lt;b&gt;" + tag + "&lt;/b&gt;&lt;/p&gt;</textarea>", admin.Get(url));
            // Saved with no file box, so the old attachment must survive the edit.
            Assert.Contains("z=yes&oldurl=mailtemp", SaveTemplate(admin, url, "新" + tag, "<p>改过的" + tag + "</p>", null, null));
            string preview = admin.Get("sendmail/seetemp.aspx?id=" + id);
            Assert.Contains("<h3>新" + tag + "</h3>", preview);
            Assert.Contains("<p>改过的" + tag + "</p>", preview);
            // The preview keeps the old attachment, linked under /upload/MailTemp with the tag as
            // its text.
            Assert.Contains("<a href=\"/upload/MailTemp/" + file + "\">" + tag + "</a>", preview);

            // A second user of type 0 is created through the business layer; that user must see
            // the edited body in neither the preview nor the edit page.
            new oa_manage.BLL.ES_ManageUser().Add(new oa_manage.Model.ES_ManageUser { ManageUser_UserName = "o" + tag, ManageUser_Password = "pw", ManageUser_ChinaName = "o" + tag, ManageUser_Type = 0, ManageUser_Status = 0, ManageUser_Num = 0 });
            Site other = Site.LoggedIn("o" + tag, "pw");
            Assert.DoesNotContain("改过的" + tag, other.Get("sendmail/seetemp.aspx?id=" + id));
            Assert.DoesNotContain("改过的" + tag, other.Get(url));
        }

        [Fact]
        public void NewSendMailsTheTemplateToEachChosenRecipientThenACopy()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag();
            string setid = AddMailbox(admin, tag), temp = AddTemplate(admin, tag);
            string first = AddRecipient(admin, setid, "a" + tag + "@customer.com"), second = AddRecipient(admin, setid, "b" + tag + "@customer.com");
            string page = admin.Get("sendmail/newsend.aspx");
            Assert.Contains("<option value=\"" + temp + "\">通知" + tag + "</option>", page);
            Assert.Contains("<option value=\"" + setid + "\">" + tag + "@example.com</option>", page);
            // Pressing btn_chak answers with script that opens seetemp.aspx for the chosen
            // template.
            Assert.Contains("window.open('seetemp.aspx?id=" + temp + "'", admin.PostBack("sendmail/newsend.aspx", page,
                new Dictionary<string, string> { { "ddl_temp", temp }, { "ddl_fmail", setid }, { "btn_chak", "预览模板" } }));
            // Two recipients at page size 1 give two pages; each request names mailbox, template
            // and customer type, and the checks below rely on these two requests having sent the
            // mail.
            for (int p = 1; p <= 2; p++)
            {
                Assert.Equal("[{'recordcount':'2','page':'" + p + "','pagesize':'1','pagecount':'2'}]", admin.Post("sendmail/newsendjosn.aspx?type=page",
                    new Dictionary<string, string> { { "page", p.ToString() }, { "fmail", setid }, { "temptype", "0" }, { "mailtemp", temp }, { "custype", "1" } }));
            }
            // Both recipients and copy@localhost must each have received the template's subject,
            // body, attachment name and attachment text.
            foreach (string to in new[] { "a" + tag + "@customer.com", "b" + tag + "@customer.com", "copy@localhost" })
            {
                string mail = Arrived(to, tag);
                Assert.NotNull(mail);
                Assert.Contains("Subject: 通知" + tag, mail);
                Assert.Contains("<p>您好，<b>" + tag + "</b></p>", mail);
                Assert.Contains("filename=" + tag + ".txt", mail);
                Assert.Contains("附件" + tag, mail);
            }
            // Each recipient's send count is 1 after one mailing.
            Assert.Equal("1", Db.Scalar("select ES_SendMailInfo_SendNum from ES_SendMailInfo where ES_SendMailInfo_ID=" + first).ToString());
            Assert.Equal("1", Db.Scalar("select ES_SendMailInfo_SendNum from ES_SendMailInfo where ES_SendMailInfo_ID=" + second).ToString());
        }

        [Fact]
        public void SendMailAnswersFalseWhenTheHostCannotBeReached()
        {
            Assert.False(new SendMail().SendMailByinfo("to@example.com", "from@example.com", "名", "主题", "正文", "127.0.0.2", "u", "p", ""));
        }
    }
}
