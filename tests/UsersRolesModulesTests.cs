/*
 * Drives the user, role and module admin pages end to end through Site sessions and checks each
 * outcome in the returned markup, in the redirect URL, or directly in the database through
 * Db.Scalar. Each test starts from an admin session and creates its own roles, users or modules
 * under a fresh Tag suffix, so repeated runs do not collide. AddRole, AddUser and Grant wrap the
 * admin form postbacks and assert the success text in LastUrl. Code maps a module directory to its
 * page code. EditRow performs the two-postback inline grid edit used on both the module and role
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class UsersRolesModulesTests
    {
        /// <summary>
        /// Returns "u" plus the first 8 hex digits of a new GUID, e.g. "u3f9a0c1b". It holds only
        /// letters and digits, so it can be placed directly into the quoted SQL literals and form
        /// fields below.
        /// </summary>
        private static string Tag() { return "u" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Loads the list page first so the postback carries that page's state. The ID is then read
        /// back by name, which relies on the Tag suffix keeping the role name unique.
        /// </summary>
        private static int AddRole(Site admin, string name)
        {
            string page = admin.Get("rolemanage/RoleList.aspx");
            admin.PostBack("rolemanage/RoleList.aspx", page, new Dictionary<string, string> { { "txt_rolename", name }, { "txt_descrip", "测试" }, { "Button1", "添加" } });
            Assert.Contains("添加新角色成功", admin.LastUrl);
            return Convert.ToInt32(Db.Scalar("select ManageRole_ID from ES_ManageRole where ManageRole_Name='" + name + "'"));
        }

        /// <summary>
        /// Roles travel as one comma-joined hidValue, e.g. roles 7 and 9 give "7,9", and no roles
        /// give "". New users are posted with type 0 and status 1.
        /// </summary>
        private static void AddUser(Site admin, string name, string password, params int[] roles)
        {
            string page = admin.Get("manageuser/ManageUserInfo.aspx");
            admin.PostBack("manageuser/ManageUserInfo.aspx", page, new Dictionary<string, string> {
                { "U_LoginName", name }, { "U_Password", password }, { "U_CName", "员工" + name }, { "U_Sex", "1" }, { "U_Type", "0" }, { "U_Status", "1" },
                { "ddl_name", "" }, { "hidValue", string.Join(",", roles) }, { "Button1", "保存" } });
            Assert.Contains("添加新用户成功", admin.LastUrl);
        }

        /// <summary>
        /// Every page code c becomes the field "PageCode"+c with value "2", e.g. "M3S1" gives
        /// "PageCodeM3S1"="2". ToDictionary throws if the same code is passed twice. Button1 is
        /// added afterwards so it is never overwritten by a code.
        /// </summary>
        private static void Grant(Site admin, int role, params string[] pageCodes)
        {
            string url = "rolemanage/RolePermissionEdit.aspx?roleid=" + role;
            var fields = pageCodes.ToDictionary(c => "PageCode" + c, c => "2");
            fields["Button1"] = "保存";
            admin.PostBack(url, admin.Get(url), fields);
            Assert.Contains("角色分配权限成功", admin.LastUrl);
        }

        /// <summary>
        /// Db.Scalar yields null when no row matches (see the Assert.Null checks below), so an
        /// unknown directory makes ToString throw here rather than return an empty code.
        /// </summary>
        private static string Code(string directory)
        {
            return Db.Scalar("select Module_PageCode from ES_Module where Module_Directory='" + directory + "'").ToString();
        }

        [Fact]
        public void NewUserWithNewRoleSeesAndOpensExactlyItsModules()
        {
            // The name's availability is checked before the user is created and again after, so
            // the test sees the answer change from free to taken.
            Site admin = Site.LoggedIn();
            string name = Tag();
            Assert.Contains("用户名可以使用", admin.Post("manageuser/ViewUserName.aspx?type=checked", new Dictionary<string, string> { { "name", name } }));
            int role = AddRole(admin, "角色" + name);
            Grant(admin, role, Code("../rolemanage/RoleList.aspx"));
            // a second role with another right on the same module takes nothing away from the first
            int other = AddRole(admin, "乙" + name);
            string edit = "rolemanage/RolePermissionEdit.aspx?roleid=" + other;
            // Posted by hand rather than through Grant because Grant always sends "2". Here the
            // same module gets "4" on the second role.
            admin.PostBack(edit, admin.Get(edit), new Dictionary<string, string> { { "PageCode" + Code("../rolemanage/RoleList.aspx"), "4" }, { "Button1", "保存" } });
            AddUser(admin, name, "pw", role, other);
            Assert.Contains("用户名已经存在", admin.Post("manageuser/ViewUserName.aspx?type=checked", new Dictionary<string, string> { { "name", name } }));

            Site user = Site.LoggedIn(name, "pw");
            string menu = user.Get("control/newleft.aspx");
            // Collects the href of every link that targets the main frame. Assert.Equal on the
            // sequence requires exactly that one link and nothing else.
            Assert.Equal(new[] { "../rolemanage/RoleList.aspx" }, Regex.Matches(menu, "href=\"([^\"]+)\" target=\"main\"").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("角色列表", user.Get("rolemanage/RoleList.aspx"));
            user.Get("module/ModuleList.aspx");
            // A module the user holds no right on redirects to a URL carrying z=what instead of
            // showing the page.
            Assert.Contains("z=what", user.LastUrl);
            // Every JSON endpoint gets current=0 and must answer with the no-permission text
            // instead of data.
            foreach (string endpoint in new[] { "financemanage/FinanceSelectSoftInfoListJosn.aspx?type=find", "financemanage/FinanceSelectInfoListJosn.aspx?type=find",
                "financemanage/FinanceCompSoftInfoListJosn.aspx", "financemanage/FinanceCompSoftInfoListByIDJosn.aspx?id=0", "financemanage/FinanceReceiptInfoListJosn.aspx",
                "managecp/CompactListJosn.aspx?type=all", "managecp/CompanyListJosn.aspx?type=all", "financemanage/GetAllInfoJosn.aspx?type=upend&endid=0" })
                Assert.Contains("没有权限", user.Post(endpoint, new Dictionary<string, string> { { "current", "0" } }));
            Assert.Contains("没有权限", user.Get("financemanage/StatisticsInfoByUserSum.aspx"));
            string own = Db.Scalar("select ManageUser_ID from ES_ManageUser where ManageUser_UserName='" + name + "'").ToString();
            // The user tries to delete their own account. The next assertion confirms the row
            // survives the refused call.
            Assert.Contains("没有权限", user.Post("manageuser/ViewUserName.aspx?type=deluser", new Dictionary<string, string> { { "id", own } }));
            Assert.NotNull(Db.Scalar("select ManageUser_ID from ES_ManageUser where ManageUser_ID=" + own));
        }

        [Fact]
        public void UserListCountsPagesSearchesAndDeletes()
        {
            Site admin = Site.LoggedIn();
            string name = Tag();
            AddUser(admin, name, "pw", AddRole(admin, "角色" + name));
            // With current=0 the get call returns only the total user count, which must match the
            // table count.
            int total = Convert.ToInt32(admin.Post("manageuser/ViewUserName.aspx?type=get", new Dictionary<string, string> { { "current", "0" } }));
            Assert.Equal(Convert.ToInt32(Db.Scalar("select count(*) from ES_ManageUser")), total);
            // This passes only while the new user falls among the first 100 rows of page 1.
            Assert.Contains("'Name':'" + name + "'", admin.Post("manageuser/ViewUserName.aspx?type=get", new Dictionary<string, string> { { "current", "1" }, { "perPage", "100" } }));
            Assert.Equal("1", admin.Post("manageuser/ViewUserName.aspx?type=seluser&uname=" + name, new Dictionary<string, string> { { "name", name }, { "current", "0" } }));
            string id = Db.Scalar("select ManageUser_ID from ES_ManageUser where ManageUser_UserName='" + name + "'").ToString();
            Assert.Contains("'name':'" + name + "'", admin.Post("manageuser/ViewUserName.aspx?type=getuser", new Dictionary<string, string> { { "id", id } }));
            // deluser answers with the remaining count, e.g. total 12 gives "11". This holds only
            // if no other user is added between the two calls.
            Assert.Equal((total - 1).ToString(), admin.Post("manageuser/ViewUserName.aspx?type=deluser", new Dictionary<string, string> { { "id", id } }));
            Assert.Null(Db.Scalar("select ManageUser_ID from ES_ManageUser where ManageUser_UserName='" + name + "'"));
        }

        [Fact]
        public void AdminEditsAnAccountAndItsRoles()
        {
            Site admin = Site.LoggedIn();
            string name = Tag();
            int first = AddRole(admin, "甲" + name), second = AddRole(admin, "乙" + name);
            AddUser(admin, name, "pw", first);
            string id = Db.Scalar("select ManageUser_ID from ES_ManageUser where ManageUser_UserName='" + name + "'").ToString();
            string url = "manageuser/EditUserInfo.aspx?userid=" + id;
            // The type is read before the edit so the test can check that posting U_Type does not
            // change the stored value.
            object type = Db.Scalar("select ManageUser_Type from ES_ManageUser where ManageUser_ID=" + id);
            admin.PostBack(url, admin.Get(url), new Dictionary<string, string> {
                { "U_LoginName", name }, { "U_Password", "pw2" }, { "U_CName", "改名" }, { "U_Sex", "1" }, { "U_Type", "0" }, { "U_Status", "0" },
                { "ddl_name", "" }, { "hidValue", second.ToString() }, { "Button1", "保存" } });
            Assert.Contains("修改用户成功", admin.LastUrl);
            Assert.Equal("改名", Db.Scalar("select ManageUser_ChinaName from ES_ManageUser where ManageUser_ID=" + id));
            Assert.Equal(type, Db.Scalar("select ManageUser_Type from ES_ManageUser where ManageUser_ID=" + id));
            // group_concat joins every mapped role ID. Only the second role may remain, so a
            // leftover first mapping would give something like "5,7".
            Assert.Equal(second.ToString(), Db.Scalar("select group_concat(ManageRole_ID) from ES_Manage_User_Role_Maping where ManageUser_ID=" + id).ToString());
            // Singleline lets .*? span lines, and the lazy match stops at the first </select>
            // after the rightbox select. The new role must therefore be among the selected roles.
            Assert.Contains("乙" + name, Regex.Match(admin.Get(url), "<select[^>]*name=\"rightbox\".*?</select>", RegexOptions.Singleline).Value);
        }

        [Fact]
        public void ChangePwdRefusesAWrongOldPasswordAndChangesWithTheRightOne()
        {
            Site admin = Site.LoggedIn();
            string name = Tag();
            AddUser(admin, name, "old", AddRole(admin, "角色" + name));
            Site user = Site.LoggedIn(name, "old");
            string page = user.Get("manageuser/ChangePwd.aspx");
            Assert.Contains("原始密码错误", user.PostBack("manageuser/ChangePwd.aspx", page, new Dictionary<string, string> { { "txt_oldpwd", "bad" }, { "txt_newpwd", "new" }, { "btn_submit", "修改" } }));
            // A wrong old password leaves the stored value unchanged, and the column is compared
            // as the plain text "old".
            Assert.Equal("old", Db.Scalar("select ManageUser_Password from ES_ManageUser where ManageUser_UserName='" + name + "'"));
            // The page is reloaded so the second postback carries fresh page state instead of the
            // state returned by the failed attempt.
            page = user.Get("manageuser/ChangePwd.aspx");
            user.PostBack("manageuser/ChangePwd.aspx", page, new Dictionary<string, string> { { "txt_oldpwd", "old" }, { "txt_newpwd", "new" }, { "btn_submit", "修改" } });
            Assert.Contains("成功修改用户密码", user.LastUrl);
            // A separate Site logs in with the new password, and the response must point at the
            // left menu.
            Assert.Contains("control/newleft.aspx", new Site().Login(name, "new"));
        }

        private static string EditRow(Site admin, string url, int row, Dictionary<string, string> values)
        {
            // Fires the grid's Edit command for the zero-based row on the "modulelist" grid, which
            // switches that row into edit mode.
            string edit = admin.PostBackEvent(url, admin.Get(url), "modulelist", "Edit$" + row, new Dictionary<string, string>());
            // The update link's postback target sits inside __doPostBack with HTML-encoded quotes
            // (&#39;). Group 1 captures that control name.
            string update = Regex.Match(edit, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">更新").Groups[1].Value;
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(edit, "name=\"(modulelist\\$ctl\\d+\\$(\\w+))\""))
            {
                string control = m.Groups[2].Value;
                // Every editor input in the row is filled from values by its short control name.
                // Any input not given falls back to "0" for dp_isclose and drphid and to ""
                // otherwise.
                fields[m.Groups[1].Value] = values.ContainsKey(control) ? values[control] : control == "dp_isclose" || control == "drphid" ? "0" : "";
            }
            // Fires the update event with an empty argument and returns the list page that
            // results.
            return admin.PostBackEvent(url, edit, update, "", fields);
        }

        [Fact]
        public void ModulesAndSubModulesAreAddedAndEditedInline()
        {
            Site admin = Site.LoggedIn();
            string name = Tag();
            string page = admin.Get("module/ModuleList.aspx");
            // The add form suggests the next free top-level code (M plus digits), and the test
            // posts it back unchanged.
            string code = Regex.Match(page, "value=\"(M\\d+)\" name=\"M_PageCode\"").Groups[1].Value;
            admin.PostBack("module/ModuleList.aspx", page, new Dictionary<string, string> { { "M_PageCode", code }, { "M_CName", name }, { "M_IsSystem", "0" }, { "M_Close", "0" }, { "Button1", "添加模块" } });
            Assert.Contains("添加新模块成功", admin.LastUrl);
            string id = Db.Scalar("select Module_ID from ES_Module where Module_Name='" + name + "'").ToString();

            page = admin.Get("module/AddColumns.aspx?id=" + id);
            // The first sub-module of a new module is offered code+"S0", and after one is added
            // the next offer becomes code+"S1".
            Assert.Contains("value=\"" + code + "S0\"", page);
            admin.PostBack("module/AddColumns.aspx?id=" + id, page, new Dictionary<string, string> { { "M_PageCode", code + "S0" }, { "M_CName", "栏目" + name }, { "M_Directory", "../module/X.aspx" }, { "M_IsSystem", "0" }, { "M_Close", "0" }, { "Button1", "添加" } });
            Assert.Contains("添加新栏目成功", admin.LastUrl);
            Assert.Contains("value=\"" + code + "S1\"", admin.Get("module/AddColumns.aspx?id=" + id));

            string list = EditRow(admin, "module/ColumnsList.aspx?id=" + id, 0, new Dictionary<string, string> { { "txt_name", "改" + name }, { "txt_path", "../module/Y.aspx" } });
            Assert.Contains("改" + name, list);
            Assert.Equal("../module/Y.aspx", Db.Scalar("select Module_Directory from ES_Module where Module_PageCode='" + code + "S0'"));
            // Row index = number of top-level modules with a smaller ID, e.g. 5 earlier ones give
            // row 5. This relies on the grid listing by ID on one page.
            int row = Convert.ToInt32(Db.Scalar("select count(*) from ES_Module where Module_ParentID=0 and Module_ID<" + id));
            Assert.Contains("新" + name, EditRow(admin, "module/ModuleList.aspx", row, new Dictionary<string, string> { { "txt_name", "新" + name } }));
        }

        [Fact]
        public void RolesAreEditedInlineAndTheirPermissionsSetAndShown()
        {
            Site admin = Site.LoggedIn();
            string name = Tag();
            int role = AddRole(admin, name);
            // Same index rule as for modules: count the roles with a smaller ID.
            int row = Convert.ToInt32(Db.Scalar("select count(*) from ES_ManageRole where ManageRole_ID<" + role));
            Assert.Contains("改" + name, EditRow(admin, "rolemanage/RoleList.aspx", row, new Dictionary<string, string> { { "txt_name", "改" + name }, { "txt_despirt", "说明" } }));
            Grant(admin, role, Code("../module/ModuleList.aspx"), Code("../rolemanage/RoleList.aspx"));
            // One right.gif icon is expected per granted module, so two grants show two icons.
            Assert.Equal(2, Regex.Matches(admin.Get("rolemanage/RolePermissionList.aspx?roleid=" + role), "right.gif").Count);
            // Grabs the checkbox tag for the ModuleList code, which must carry checked after the
            // grant.
            Assert.Contains("checked", Regex.Match(admin.Get("rolemanage/RolePermissionEdit.aspx?roleid=" + role), "name='PageCode" + Code("../module/ModuleList.aspx") + "'[^>]*>").Value);
        }
    }
}
