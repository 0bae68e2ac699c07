/*
 * Tests user management through userinfo_hand, the older userinfo_h, usermenu_hand and
 * sysparams_hand. It covers adding, listing, renaming and deleting users, password changes, menu
 * rights and how they shape the menu, the limits on a district user, and the reminder-day
 * parameter. Users are made with Site.NewUser, which signs in its own admin session and sets the
 * password pw; Find then locates a user by keyword and needs exactly one match. The reminder test
 * changes a shared parameter and resets it in finally, so the change does not outlast the test.
 */
namespace DRAVIDEX.Tests
{
    /// <summary>J28–J31 用户、菜单权限、密码、系统参数</summary>
    public class UserTests
    {
        /// <summary>
        /// The keyword must match exactly one user, which is why callers pass unique names.
        /// </summary>
        static async Task<System.Text.Json.JsonElement> Find(Site admin, string name)
            => Assert.Single((await admin.Call("userinfo_hand", "qry", ("so_keywords", name))).Rows());

        [Fact]
        public async Task User_IsAddedEditedAndRenamed_AndItsPasswordResetAndChanged()
        {
            Site admin = await Site.SignIn();
            string name = Site.Unique("用户"), jgmc = Site.Unique("新机构");
            string userName = await Site.NewUser(3, "102", jgmc);
            var row = await Find(admin, userName);
            // The password is listed masked as six asterisks, and the institution created with the
            // user shows its name in ssjg.
            Assert.Equal("******", row.Col("userpass"));
            Assert.Equal(jgmc, row.Col("ssjg"));
            // A duplicate user name is refused even though the other fields differ.
            Assert.Equal("新增保存失败:用户名已存在", (await admin.Call("userinfo_hand", "ins", ("_username", userName), ("_usertype", "2"))).Msg());
            string userno = row.Col("userno");

            var inf = (await admin.Call("userinfo_hand", "inf", ("pk", userno))).Rows()[0];
            Assert.Equal(jgmc, inf.Col("ssjgmc"));
            Assert.True((await admin.Call("userinfo_hand", "upd", ("pk", userno), ("_username", userName), ("_usertype", "3"), ("_userpass", "pw"),
                ("_ssdq", "102"), ("_ssjgmc", jgmc))).Ok());

            // After the rename, one institution is found by the new user name, so the rename
            // carries over to the user's institution.
            Assert.Equal("修改保存成功", (await admin.Call("userinfo_hand", "rename", ("pk", userno), ("_username", name))).Msg());
            Assert.Equal(name, (await Find(admin, name)).Col("username"));
            Assert.Equal(1, (await admin.Call("yljginfo_hand", "qry", ("jgmc", name))).Total());

            // repass sets the password to 111111, which the next sign-in uses. editpass then needs
            // the old password in _ymm and sets _xmm, and a wrong old password gets its own
            // message.
            Assert.Equal("密码重置成功", (await admin.Call("userinfo_hand", "repass", ("pk", userno))).Msg());
            Site user = await Site.SignIn(name, "111111");
            Assert.EndsWith("/npage/jginfo_main.aspx", user.Url.AbsolutePath);
            // The password page carries the signed-in user's number in a pk field.
            Assert.Contains("name=\"pk\" value=\"" + userno + "\"", await user.Get("editpass.aspx"));
            Assert.Equal("原密码错误！", (await user.Call("userinfo_hand", "editpass", ("pk", userno), ("_ymm", "wrong"), ("_xmm", "new"))).Msg());
            Assert.True((await user.Call("userinfo_hand", "editpass", ("pk", userno), ("_ymm", "111111"), ("_xmm", "new"))).Ok());
            Assert.EndsWith("/npage/jginfo_main.aspx", (await Site.SignIn(name, "new")).Url.AbsolutePath);

            // After del, the keyword query finds nothing.
            Assert.True((await admin.Call("userinfo_hand", "del", ("pk", userno))).Ok());
            Assert.Empty((await admin.Call("userinfo_hand", "qry", ("so_keywords", name))).Rows());
        }

        [Fact]
        public async Task MenuRights_AreGranted_AndTheMenuShowsExactlyThem()
        {
            Site admin = await Site.SignIn();
            string name = await Site.NewUser(2);
            string userno = (await Find(admin, name)).Col("userno");
            var menus = (await admin.Call("usermenu_hand", "qry", ("userno", userno))).Rows();
            // A new type 2 user starts with menuico 1 on 10102 and 0 on 10801.
            Assert.Equal("1", menus.Single(m => m.Col("menuno") == "10102").Col("menuico"));
            Assert.Equal("0", menus.Single(m => m.Col("menuno") == "10801").Col("menuico"));

            // Saving three rights reports 3 of 3, and saving without pk fails with the null-PK
            // message. At the next sign-in the menu shows the granted entries and neither 本区医疗机构
            // nor 设备管理.
            Assert.Equal("成功保存[3/3]条数据;", (await admin.Call("usermenu_hand", "ins", ("userno", userno), ("pk", "10100,10101,10104"))).Msg());
            Assert.Equal("PK字段为Null", (await admin.Call("usermenu_hand", "ins", ("userno", userno))).Msg());
            string page = (await Site.SignIn(name, "pw")).Text;
            Assert.Contains(">医疗机构</a>", page);
            Assert.Contains(">近期变更机构</a>", page);
            Assert.DoesNotContain("本区医疗机构", page);
            Assert.DoesNotContain(">设备管理</a>", page);
        }

        [Fact]
        public async Task UserList_IsExported_AndListedByTheOlderHandler()
        {
            Site admin = await Site.SignIn();
            string name = await Site.NewUser(1);
            // The filtered query runs in the same session just before the export, so the sheet
            // lists the new type 1 user with 市级管理员 and no 超级管理员.
            await admin.Call("userinfo_hand", "qry", ("so_keywords", name), ("usertype", "1"));
            string excel = await admin.Export("npage/UserList.aspx");
            Assert.Contains(name, excel);
            Assert.Contains("市级管理员", excel);
            Assert.DoesNotContain("超级管理员", excel);

            // A search for pw must not match the user through its password.
            Assert.DoesNotContain((await admin.Call("userinfo_hand", "qry", ("so_keywords", "pw"))).Rows(), r => r.Col("username") == name);
            string quoted = Site.Unique("q");
            // An institution name containing a single quote is stored and read back unchanged.
            Assert.True((await admin.Call("userinfo_hand", "ins", ("_username", quoted), ("_usertype", "2"), ("_userpass", "pw"), ("_ssdq", "101"), ("_ssjg", "甲'乙"))).Ok());
            Assert.Equal("甲'乙", (await Find(admin, quoted)).Col("ssjg"));

            var listed = Assert.Single((await admin.Call("userinfo_h", "qry", ("so_keywords", name))).Rows());
            Assert.Equal("******", listed.Col("userpass"));
            Assert.Contains((await admin.Call("userinfo_h", "qry", ("so_keywords", "admin"))).Rows(), r => r.Col("username") == "admin");
            // The older handler pages with page and rows: page 2 with one row per page returns one
            // row, while the total counts more than one user.
            var page = await admin.Call("userinfo_h", "qry", ("page", "2"), ("rows", "1"), ("sort", "username"), ("order", "desc"));
            Assert.True(page.Total() > 1);
            Assert.Single(page.Rows());
            // Without a session, the older handler answers with the timeout message.
            Assert.Equal("登录超时，请重新登录！", (await new Site().Call("userinfo_h", "qry")).Msg());
        }

        [Fact]
        public async Task LowerUsers_CannotManageUsersAboveThemOrOutsideTheirDistrict()
        {
            Site admin = await Site.SignIn();
            string city = (await Find(admin, await Site.NewUser(1))).Col("userno");
            string outsider = await Site.NewUser(3, "102");
            string name = await Site.NewUser(2, "101");
            string userno = (await Find(admin, name)).Col("userno");
            Site district = await Site.SignIn(name, "pw");

            // The district user, type 2 in district 101, is refused for a type 1 user, for
            // creating a type 1 user, for changing itself to type 0, and for its own menu rights;
            // its type stays 2 afterwards.
            Assert.Equal("无权限操作该用户！", (await district.Call("userinfo_hand", "repass", ("pk", city))).Msg());
            Assert.Equal("无权限操作该用户！", (await district.Call("userinfo_hand", "ins", ("_username", Site.Unique("市")), ("_usertype", "1"), ("_userpass", "pw"), ("_ssdq", "101"))).Msg());
            Assert.Equal("无权限操作该用户！", (await district.Call("userinfo_hand", "upd", ("pk", userno), ("_username", name), ("_usertype", "0"), ("_ssdq", "101"))).Msg());
            // Deleting an institution user from district 102 gives no refusal message and reports
            // 0 of 1 removed.
            Assert.Equal("成功删除[0/1]条数据;", (await district.Call("userinfo_hand", "del", ("pk", (await Find(admin, outsider)).Col("userno")))).Msg());
            Assert.Equal("无权限操作该用户！", (await district.Call("usermenu_hand", "ins", ("userno", userno), ("pk", "10801"))).Msg());
            Assert.Equal("2", (await Find(admin, name)).Col("usertype"));

            // An institution user in the district user's own district 101 can have its password
            // reset and its rights saved by that district user.
            string own = (await Find(admin, await Site.NewUser(3, "101"))).Col("userno");
            Assert.Equal("密码重置成功", (await district.Call("userinfo_hand", "repass", ("pk", own))).Msg());
            Assert.Equal("成功保存[1/1]条数据;", (await district.Call("usermenu_hand", "ins", ("userno", own), ("pk", "10103"))).Msg());
        }

        [Fact]
        public async Task NewReminderDays_RedateEveryDevicesReminders()
        {
            Site user = await DeviceTests.InstitutionUser();
            // With the device dated 2026-03-01 and 45 reminder days, both reminder dates read
            // 2027/1/15, which is 45 days before 2027-03-01, one year after the date passed in.
            string rid = await DeviceTests.AddDevice(user, Site.Unique("TX"), new DateTime(2026, 3, 1));
            Site admin = await Site.SignIn();
            try
            {
                // modeflag lqtx picks the parameter that upd writes, and the new value must read
                // back before the device dates are checked.
                Assert.True((await admin.Call("sysparams_hand", "upd", ("pk", "1"), ("modeflag", "lqtx"), ("_lqtx", "45"))).Ok());
                Assert.Equal("45", (await admin.Call("sysparams_hand", "inf", ("pk", "1"))).Rows()[0].Col("lqtx"));
                var device = (await admin.Call("ylsbinfo_hand", "inf", ("pk", rid))).Rows()[0];
                Assert.StartsWith("2027/1/15", device.Col("xcztsyrq"));
                Assert.StartsWith("2027/1/15", device.Col("xcfhsyrq"));
            }
            finally
            {
                // Puts the value back to 30 even when an assertion above fails, so the shared
                // parameter does not stay at 45.
                await admin.Call("sysparams_hand", "upd", ("pk", "1"), ("modeflag", "lqtx"), ("_lqtx", "30"));
            }
        }
    }
}
