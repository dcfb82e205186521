/*
 * Runs the data layer against a live database. Each test first writes its own rows, marked with a
 * fresh random tag, and then reads them back through a rendered page or a BLL query. Every
 * assertion is limited to the tagged rows, so the tests never depend on what the database already
 * holds. The rows are not removed afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// "T" plus the first 10 hex digits of a new GUID, 11 characters in all; names and serials
        /// built from it match only this test's rows.
        /// </summary>
        private static string Tag() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        [Fact]
        public void HomeFrameListsTodaysRegistrations()
        {
            string serial = Tag();
            // Both dates are now(), so the row falls on the current day.
            Db.Execute("insert into ES_Company_Reginfo (ES_Reginfo_SerialNum,ES_Reginfo_SoftName,ES_Reginfo_CompName,ES_Reginfo_ManageUser_ID,ES_Reginfo_Delfag,ES_Reginfo_EnteringDate,"
                + "ES_Reginfo_SubDate,ES_Reginfo_Review,ES_Reginfo_MoneyFlag,ES_Reginfo_TestifyFlag,ES_Reginfo_Type,ES_Reginfo_FileType) values ('"
                + serial + "','首页软件" + serial + "','首页公司',1,1,now(),now(),0,0,0,1,1)");

            string frame = Site.LoggedIn().Get("control/mainfra.aspx");

            Assert.Contains(serial, frame);
            // Splitting on the software name gives one more piece than it has occurrences, so this
            // requires the name to appear exactly twice in the page.
            Assert.Equal(2, frame.Split(new[] { "首页软件" + serial }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void CompanyFindByInfoFiltersOnlyWhatIsGiven()
        {
            string tag = Tag();
            // A second user is needed so that one company belongs to someone other than user 1;
            // Add returns the new user's ID.
            int other = new oa_manage.BLL.ES_ManageUser().Add(new oa_manage.Model.ES_ManageUser { ManageUser_UserName = tag, ManageUser_Num = 0 });
            var bll = new oa_manage.BLL.ES_Company();
            // The three companies are: 甲, owned by user 1 and flagged 1; 乙, owned by the other
            // user; and 丙, owned by user 1 but with Company_Delflag 0.
            bll.Add(new oa_manage.Model.ES_Company { Company_Name = tag + "甲", ManageUser_ID = 1, Company_Delflag = 1, Company_Type = 0, Company_verifyType = 0, Company_AddTime = DateTime.Now, Company_Reorder = 0 });
            bll.Add(new oa_manage.Model.ES_Company { Company_Name = tag + "乙", ManageUser_ID = other, Company_Delflag = 1, Company_Type = 0, Company_verifyType = 0, Company_AddTime = DateTime.Now, Company_Reorder = 0 });
            bll.Add(new oa_manage.Model.ES_Company { Company_Name = tag + "丙", ManageUser_ID = 1, Company_Delflag = 0, Company_Type = 0, Company_verifyType = 0, Company_AddTime = DateTime.Now, Company_Reorder = 0 });

            // The test expects a user argument of 0 to keep both flagged companies and drop 丙, and
            // 1 to keep only user 1's 甲.
            Assert.Equal(2, bll.FindByInfo(tag, 0, "", "").Tables[0].Rows.Count);
            DataTable mine = bll.FindByInfo(tag, 1, "", "").Tables[0];
            Assert.Equal(tag + "甲", Assert.Single(mine.Rows.Cast<DataRow>())["Company_Name"]);
            Assert.Single(bll.FindByInfo(tag + "乙", 0, "", "").Tables[0].Rows.Cast<DataRow>());
        }

        [Fact]
        public void RegistrationAddThenGetModelKeepsEveryColumn()
        {
            var model = new oa_manage.Model.ES_Company_Reginfo();
            int n = 1;
            // Every property except the key gets a value unique to its position n. Strings get
            // "v"+n, ints n, decimals n+0.5, and DateTimes a fixed start plus n days; any other
            // type stays null. Because the values differ, swapped columns show up as mismatches.
            foreach (PropertyInfo p in model.GetType().GetProperties().Where(p => p.Name != "ES_Reginfo_ID"))
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                object value = t == typeof(string) ? "v" + n : t == typeof(int) ? n
                    : t == typeof(decimal) ? n + 0.5m : t == typeof(DateTime) ? (object)new DateTime(2024, 1, 1, 8, 0, 0).AddDays(n) : null;
                p.SetValue(model, value);
                n++;
            }
            var bll = new oa_manage.BLL.ES_Company_Reginfo();
            // Add returns the new ID, which goes straight to GetModel.
            var back = bll.GetModel(bll.Add(model));

            foreach (PropertyInfo p in model.GetType().GetProperties().Where(p => p.Name != "ES_Reginfo_ID"))
            {
                // The static object.Equals compares boxed values; the message names the property
                // and both values.
                Assert.True(Equals(p.GetValue(model), p.GetValue(back)), p.Name + ": " + p.GetValue(model) + " became " + p.GetValue(back));
            }
        }

        [Fact]
        public void GetListByPageReturnsConsecutivePages()
        {
            string tag = Tag();
            var bll = new oa_manage.BLL.ES_RegType();
            // The six types are inserted in order, so their IDs rise from tag0 to tag5.
            for (int i = 0; i < 6; i++) bll.Add(new oa_manage.Model.ES_RegType { ES_RegTypeName = tag + i, ES_RegTypeFlag = 1 });
            string where = "ES_RegTypeName like '" + tag + "%'";

            // Rows 1–3 and 4–6 of the filtered set, ordered by ID, must be tag0–tag2 and
            // tag3–tag5. This shows the bounds are inclusive and the pages meet without gaps. The
            // names are sorted before comparing, so order within a page is not checked.
            var first = bll.GetListByPage(where, "ES_RegTypeID", 1, 3).Tables[0].Rows.Cast<DataRow>().Select(r => r["ES_RegTypeName"].ToString());
            var second = bll.GetListByPage(where, "ES_RegTypeID", 4, 6).Tables[0].Rows.Cast<DataRow>().Select(r => r["ES_RegTypeName"].ToString());

            Assert.Equal(new[] { tag + 0, tag + 1, tag + 2 }, first.OrderBy(x => x));
            Assert.Equal(new[] { tag + 3, tag + 4, tag + 5 }, second.OrderBy(x => x));
        }
    }
}
