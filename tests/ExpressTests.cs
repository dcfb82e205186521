/*
 * Drives the express-delivery pages through a Site from Site.LoggedIn() and checks both the
 * returned HTML and the rows the pages leave in the express and company tables. Every test builds
 * its own rows around a fresh Tag() value, so exact-match lookups find only that test's data and
 * reruns do not collide. Recipient, Upload and AddWaybill each load a form with Get and post it
 * back with chosen fields. Field then pulls values out of the returned HTML so a later step can
 * reuse them; for example, the stored scan name goes from Upload into AddWaybill and the edit
 * post.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class ExpressTests
    {
        /// <summary>
        /// Gives "e" plus the first 10 hex digits of a new GUID, 11 characters in all. Names and
        /// numbers carrying it can be found again with an exact match.
        /// </summary>
        private static string Tag() { return "e" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Inserts a live company owned by user 1, then reads its Company_ID back by the same name.
        /// The name must be unique, which the tag in it provides, or the select could return
        /// another company's id. The id is returned as a string because callers only splice it into
        /// URLs.
        /// </summary>
        private static string Company(string name)
        {
            Db.Execute("insert into ES_Company (Company_Name,ManageUser_ID,Company_Delflag) values ('" + name + "',1,0)");
            return Db.Scalar("select Company_ID from ES_Company where Company_Name='" + name + "'").ToString();
        }

        /// <summary>
        /// Loads the form at url and posts it back filled in; when url carries &amp;recid= the same
        /// post edits that recipient. level goes into ddl_addflag0, and the first test expects a
        /// second level "1" recipient for one company to be refused. The return value is the page
        /// answering the post; a successful save ends on a URL carrying the message, which callers
        /// read from LastUrl.
        /// </summary>
        private static string Recipient(Site admin, string url, string name, string level)
        {
            return admin.PostBack(url, admin.Get(url), new Dictionary<string, string> {
                { "txt_devname", name }, { "ddl_exnametype", "1" }, { "txt_devaddress", "北京市海淀区" + name }, { "ddl_addflag", "1" },
                { "ddl_addflag0", level }, { "txt_devphone", "13800000000" }, { "txt_devtel", "010-1" }, { "txt_email", "a@b.c" }, { "Button1", "保存" } });
        }

        /// <summary>
        /// Takes the first &lt;input&gt; tag whose name attribute equals name, then the text of its
        /// value attribute, HTML-decoded. If either match fails, the empty Value gives "" rather
        /// than an exception. name goes into the pattern unescaped, so it must be a plain field
        /// name.
        /// </summary>
        private static string Field(string page, string name)
        {
            return WebUtility.HtmlDecode(Regex.Match(Regex.Match(page, "<input[^>]*name=\"" + name + "\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>A 1000×600 PNG drawn with System.Drawing (reached by name: the test project does not reference it).</summary>
        private static byte[] Png()
        {
            // Bitmap and ImageFormat are looked up by assembly-qualified name at run time, so
            // System.Drawing must be loadable where the tests run.
            Type bitmap = Type.GetType("System.Drawing.Bitmap, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            Type format = bitmap.Assembly.GetType("System.Drawing.Imaging.ImageFormat");
            MemoryStream png = new MemoryStream();
            // Amounts to new Bitmap(1000, 600).Save(png, ImageFormat.Png), with the static Png
            // property read with a null target.
            bitmap.GetMethod("Save", new[] { typeof(Stream), format }).Invoke(Activator.CreateInstance(bitmap, 1000, 600), new[] { png, format.GetProperty("Png").GetValue(null) });
            return png.ToArray();
        }

        /// <summary>Posts addexpresslist's form with the scan in FileUpload1 and the upload button pressed; returns the page.</summary>
        private static string Upload(Site site, string url, string page)
        {
            // The last argument pairs the file input FileUpload1 with the file name scan.png;
            // typenum 1 matches the type AddWaybill posts afterwards.
            return site.PostBackFiles(url, page, new Dictionary<string, string> { { "typenum", "1" }, { "btnUpFile", "btnUpFile" } }, Png(), "FileUpload1=scan.png");
        }

        private static string AddWaybill(Site admin, string number, string scan)
        {
            // A new waybill carries its number in txt_cname and leaves txt_expnum empty. scan is
            // the stored name of an earlier upload, or "" for none, and travels in oldimgpath.
            string url = "express/addexpresslist.aspx";
            return admin.PostBack(url, admin.Get(url), new Dictionary<string, string> {
                { "typenum", "1" }, { "txt_cname", number }, { "oldimgpath", scan }, { "txt_expnum", "" }, { "btn_submit", "保存" } });
        }

        [Fact]
        public void RecipientsOfACompanyAreAddedEditedAndListed()
        {
            Site admin = Site.LoggedIn();
            string tag = Tag(), comp = Company("收件公司" + tag), url = "express/addexpuser.aspx?id=" + comp;
            // The company id in the URL must select that company, whose name the form shows.
            Assert.Contains("收件公司" + tag, admin.Get(url));
            Recipient(admin, url, "甲" + tag, "1");
            Assert.Contains("成功添加收件人信息", admin.LastUrl);
            Recipient(admin, url, "乙" + tag, "2");
            Assert.Contains("成功添加收件人信息", admin.LastUrl);
            // A third recipient at level 1 is turned away and stays on the form, so the refusal
            // text is looked for in the returned page rather than in LastUrl.
            Assert.Contains("已经有默认地址", Recipient(admin, url, "丙" + tag, "1"));

            string json = "express/expuserlistjson.aspx?type=all&compid=" + comp;
            // current=0 makes the list answer only its row count; current=1 with perPage returns
            // the first page of rows.
            Assert.Equal("2", admin.Post(json, new Dictionary<string, string> { { "current", "0" } }));
            string rows = admin.Post(json, new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } });
            Assert.Contains("甲" + tag, rows);
            Assert.Contains("乙" + tag, rows);

            // The id of recipient 甲 reopens the form in edit mode, which must show that
            // recipient's stored address.
            string recid = Db.Scalar("select Recipients_ID from ES_Express_Recipient where Recipients_Name='甲" + tag + "'").ToString();
            Assert.Contains("北京市海淀区甲" + tag, admin.Get(url + "&recid=" + recid));
            // Posting to the edit URL renames the same Recipients_ID from 甲 to 丁 instead of adding
            // a row.
            Recipient(admin, url + "&recid=" + recid, "丁" + tag, "1");
            Assert.Contains("成功修改收件人信息", admin.LastUrl);
            Assert.Equal("丁" + tag, Db.Scalar("select Recipients_Name from ES_Express_Recipient where Recipients_ID=" + recid));
        }

        [Fact]
        public void WaybillIsAddedWithAResizedScanListedBySalespersonAndEdited()
        {
            Site admin = Site.LoggedIn();
            // The menu page must link to the waybill list.
            Assert.Contains("../express/experesslist.aspx", admin.Get("control/newleft.aspx"));
            string number = Tag(), url = "express/addexpresslist.aspx";
            string uploaded = Upload(admin, url, admin.Get(url));
            // After the upload button, the form keeps the stored file name in its oldimgpath input
            // and shows the image under /upload/ExpressFile/.
            string scan = Field(uploaded, "oldimgpath");
            Assert.Contains("/upload/ExpressFile/" + scan, uploaded);
            AddWaybill(admin, number, scan);
            Assert.Contains("成功添加快递单号信息", admin.LastUrl);
            // Fetches the stored scan straight from the site root, outside the Site session.
            byte[] saved = new HttpClient().GetByteArrayAsync(Site.Root + "upload/ExpressFile/" + scan).Result;
            // In a PNG, the IHDR width and height are big-endian 4-byte values at offsets 16 and
            // 20, so bytes 18–19 and 22–23 hold their low 16 bits. For a width of 500, byte 18 is
            // 1 and byte 19 is 244, and 1*256+244 = 500. The upload was 1000×600, so the site must
            // have scaled the scan to 500×300.
            Assert.Equal(new[] { 500, 300 }, new[] { saved[18] * 256 + saved[19], saved[22] * 256 + saved[23] });

            Assert.Contains("管理员", admin.Get("express/experesslist.aspx"));
            string find = "express/experesslistjson.aspx?type=find&uexptype=0&uexpnum=" + number + "&uuserid=1";
            // The find filters travel twice, in the query string and in the posted count fields.
            // The count must be 1 because the number is fresh.
            Assert.Equal("1", admin.Post(find, new Dictionary<string, string> { { "current", "0" }, { "exptype", "0" }, { "expnum", number }, { "userid", "1" } }));
            // The rows request posts only paging fields and still returns the filtered row, with
            // the scan name stored in Express_FileImg.
            Assert.Contains("\"Express_FileImg\":\"" + scan + "\"", admin.Post(find, new Dictionary<string, string> { { "current", "1" }, { "perPage", "10" } }));

            string id = Db.Scalar("select Express_ID from ES_Express_Information where Express_Number='" + number + "'").ToString();
            // Opening with ?id= puts the current number into txt_expnum.
            string edit = admin.Get(url + "?id=" + id);
            Assert.Equal(number, Field(edit, "txt_expnum"));
            // The edit sets type 2 and renames the waybill to number+"X". It keeps the old image
            // through oldimgpath and sends no new path in txtImgPath.
            admin.PostBack(url + "?id=" + id, edit, new Dictionary<string, string> {
                { "typenum", "2" }, { "txt_cname", number + "X" }, { "txt_expnum", number }, { "oldimgpath", scan }, { "txtImgPath", "" }, { "btn_submit", "保存" } });
            Assert.Contains("成功修改快递单号信息", admin.LastUrl);
            // One concat checks type, number and image together; the expected form is "2 <number>X
            // <scan>".
            Assert.Equal("2 " + number + "X " + scan, Db.Scalar("select concat(Express_Type,' ',Express_Number,' ',Express_FileImg) from ES_Express_Information where Express_ID=" + id));
        }

        [Fact]
        public void PrintableWaybillShowsCompanyAndRecipient()
        {
            string tag = Tag(), comp = Company("打印公司" + tag);
            // The recipient is seeded directly under the new company, so only the print page's
            // reading of it is under test.
            Db.Execute("insert into ES_Express_Recipient (Recipients_CompID,Recipients_Name,Recipients_Address,Recipients_Mobile,Recipients_Tel,Recipients_Email) values ("
                + comp + ",'收件人" + tag + "','上海市" + tag + "','13900000000','021-2','p@q.r')");
            string recid = Db.Scalar("select Recipients_ID from ES_Express_Recipient where Recipients_Name='收件人" + tag + "'").ToString();
            // The print page takes the company id and the recipient id together.
            string page = Site.LoggedIn().Get("express/ExperssReginfo.aspx?id=" + comp + "&recid=" + recid);
            foreach (string shown in new[] { "打印公司" + tag, "收件人" + tag, "上海市" + tag, "13900000000", "021-2" }) Assert.Contains(shown, page);
        }

        [Fact]
        public void CeshiPageOpens()
        {
            // The page need only open and contain the text 2285.
            Assert.Contains("2285", Site.LoggedIn().Get("express/ceshiaspx.aspx"));
        }

        [Fact]
        public void AWaybillNumberAlreadyEnteredIsRefused()
        {
            Site admin = Site.LoggedIn();
            string number = Tag();
            // The first add has no scan; adding the same number again must be refused on the form.
            AddWaybill(admin, number, "");
            Assert.Contains("本快递单号已经存在", AddWaybill(admin, number, ""));
            // Convert.ToInt64 lets count(*) compare with 1L whatever numeric type the scalar comes
            // back as; exactly one row must exist.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from ES_Express_Information where Express_Number='" + number + "'")));
        }
    }
}
