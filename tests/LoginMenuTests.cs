/*
 * Drives the login page, the left menu, logout, the request checker and the paging query builder
 * against the running site and its database. Each test opens its own Site session or calls the
 * data layer directly. The menu test first builds a role, a user and the mappings between them
 * with plain SQL, then logs in as that user.
 */
using System;
using System.Web;
using oa_manage.DBUtility;
using Xunit;

namespace Tests
{
    public class LoginMenuTests
    {
        [Fact]
        public void LoginLandsOnIndexAndRefusesWrongCaptchaOrPassword()
        {
            Site site = new Site();
            Assert.Contains("control/newleft.aspx", site.Login("admin", "admin123"));
            // After a successful login, the cookie container holds no ValidCode cookie for the
            // site root.
            Assert.Null(site.Cookies.GetCookies(new Uri(Site.Root))["ValidCode"]);
            // ReadCaptcha can only answer 0 to 18, since a and b run 1 to 9 and a difference is
            // drawn only when a >= b, so "999" is never the right answer.
            Assert.Contains("验证码错误", new Site().Login("admin", "admin123", "999"));
            Assert.Contains("用户名或者密码不正确", new Site().Login("admin", "wrong"));
        }

        [Fact]
        public void MenuListsOnlyTheModulesTheRoleAllows()
        {
            // Ticks modulo 100000000 leaves at most eight digits, so the name is at most "menu"
            // plus eight digits and differs from run to run.
            string user = "menu" + DateTime.Now.Ticks % 100000000;
            Db.Execute("insert into ES_ManageRole (ManageRole_Name) values ('" + user + "')");
            // Takes the highest role id as the role just inserted.
            int role = Convert.ToInt32(Db.Scalar("select max(ManageRole_ID) from ES_ManageRole"));
            Db.Execute("insert into ES_ManageUser (ManageUser_UserName,ManageUser_Password,ManageUser_ChinaName,ManageUser_Type,ManageUser_Status,ManageUser_Num) values ('" + user + "','pw','" + user + "',1,0,0)");
            int id = Convert.ToInt32(Db.Scalar("select ManageUser_ID from ES_ManageUser where ManageUser_UserName='" + user + "'"));
            Db.Execute("insert into ES_Manage_User_Role_Maping (ManageUser_ID,ManageRole_ID) values (" + id + "," + role + ")");
            // Only the role-list module is granted, with permission value '2', so the menu must
            // show it and hide the modules the role was not given.
            string code = Db.Scalar("select Module_PageCode from ES_Module where Module_Directory='../rolemanage/RoleList.aspx'").ToString();
            Db.Execute("insert into ES_Manage_Role_Module_Maping (ManageRole_ID,Module_PageCode,ManagePermissions_Value) values (" + role + ",'" + code + "','2')");

            string menu = Site.LoggedIn(user, "pw").Get("control/newleft.aspx");

            Assert.Contains("../rolemanage/RoleList.aspx", menu);
            Assert.Contains("角色管理", menu);
            Assert.DoesNotContain("../module/ModuleList.aspx", menu);
            Assert.DoesNotContain("用户管理", menu);
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            Site site = Site.LoggedIn();
            // A logged-in index page must not send the browser to login.aspx.
            Assert.DoesNotContain("login.aspx", site.Get("index.aspx").Replace("tuichu", ""));
            site.Get("control/tuichu.aspx");
            // After tuichu.aspx, the same session's index page answers with the script that moves
            // the parent frame to the login page.
            Assert.Contains("parent.location.href='../login.aspx'", site.Get("index.aspx"));
        }

        [Fact]
        public void SqlCheckerFlagsSuspiciousRequestsOnly()
        {
            // The test relies on Check judging the request handed to the preceding
            // SqlCheckerHelper call; a non-empty answer means the request was flagged.
            SqlChecker.SqlCheckerHelper(new HttpRequest("login.aspx", "http://localhost/login.aspx", "name=admin' or 1=1--"), null);
            Assert.NotEqual("", SqlChecker.Check());
            // A space and a hyphen in ordinary values must leave Check's answer empty.
            SqlChecker.SqlCheckerHelper(new HttpRequest("login.aspx", "http://localhost/login.aspx", "name=zhang san&phone=010-1234"), null);
            Assert.Equal("", SqlChecker.Check());
        }

        [Fact]
        public void GetPageFirstAndSecondPagesNeitherSkipNorRepeat()
        {
            // Rows from earlier runs also carry flag 9, so the expected order is read back from
            // the table rather than assumed from these seven inserts.
            for (int i = 0; i < 7; i++) Db.Execute("insert into ES_RegType (ES_RegTypeName,ES_RegTypeFlag) values ('paging',9)");
            var all = DbHelperSQL.Query("select ES_RegTypeID from ES_RegType where ES_RegTypeFlag=9 order by ES_RegTypeID desc").Tables[0];
            string where = "ES_RegTypeFlag=9";
            var first = DbHelperSQL.Query(page.GetPage(3, 1, "ES_RegTypeID,ES_RegTypeName", "ES_RegType", "ES_RegTypeID", "ES_RegTypeID", false, where, "c")).Tables[0];
            // The second call passes 2*3-3 = 3, the number of rows that come before page two; the
            // first call passes 1.
            var second = DbHelperSQL.Query(page.GetPage(3, 2 * 3 - 3, "ES_RegTypeID,ES_RegTypeName", "ES_RegType", "ES_RegTypeID", "ES_RegTypeID", false, where, "c")).Tables[0];
            Assert.Equal(3, first.Rows.Count);
            Assert.Equal(3, second.Rows.Count);
            for (int i = 0; i < 3; i++)
            {
                // Page one must equal rows 0 to 2 of the full descending list and page two rows 3
                // to 5, so no id is skipped or repeated across the boundary.
                Assert.Equal(all.Rows[i][0].ToString(), first.Rows[i]["ES_RegTypeID"].ToString());
                Assert.Equal(all.Rows[i + 3][0].ToString(), second.Rows[i]["ES_RegTypeID"].ToString());
            }
        }
    }
}
