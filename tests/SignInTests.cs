/*
 * Signs in through Site.SignIn as the built-in admin and as fresh users of types 2 and 3, and
 * checks where each one lands after redirects and which menu text appears. It also checks that
 * failed sign-ins return to login with their message, that device pages need a session, and that
 * the sign-out link ends the session.
 */
namespace DRAVIDEX.Tests
{
    /// <summary>J1 登录、J2 菜单、J3 退出</summary>
    public class SignInTests
    {
        [Fact]
        public async Task SignIn_LandsOnThePageOfEachUserType_WithItsMenu()
        {
            Site admin = await Site.SignIn();
            Assert.EndsWith("/npage/yljgList_s.aspx", admin.Url.AbsolutePath);
            Assert.Contains("字典管理", admin.Text);

            Site district = await Site.SignIn(await Site.NewUser(2), "pw");
            Assert.EndsWith("/npage/yljgList_q.aspx", district.Url.AbsolutePath);

            Site institution = await Site.SignIn(await Site.NewUser(3), "pw");
            Assert.EndsWith("/npage/jginfo_main.aspx", institution.Url.AbsolutePath);
            Assert.Contains("本机构信息", institution.Text);
            Assert.DoesNotContain("字典管理", institution.Text);
        }

        [Fact]
        public async Task SignIn_UnknownNameOrWrongPassword_ComesBackToLoginWithItsMessage()
        {
            // An unknown name and a wrong password both end on login.aspx, each with its own
            // message.
            Site unknown = await Site.SignIn(Site.Unique("nobody"), "x");
            Assert.EndsWith("/login.aspx", unknown.Url.AbsolutePath);
            Assert.Contains("用户名不存在！", unknown.Text);

            Site wrong = await Site.SignIn("admin", "wrong");
            Assert.EndsWith("/login.aspx", wrong.Url.AbsolutePath);
            Assert.Contains("用户密码输入错误！", wrong.Text);
        }

        [Fact]
        public async Task SignedOutVisit_GoesToLogin()
        {
            Site site = new Site();
            await site.Get("npage/yljgList_s.aspx");
            Assert.EndsWith("/login.aspx", site.Url.AbsolutePath);
            // Each device page is opened with a new session and a code in the query, and still
            // ends on login.
            foreach (string page in new[] { "ylsbList", "ylsbList_q", "ylsbList_view", "ylsbList_s_ts", "sbinfo_main" })
            {
                Site expired = new Site();
                await expired.Get("npage/" + page + ".aspx?_jgdm=101-X");
                Assert.EndsWith("/login.aspx", expired.Url.AbsolutePath);
            }
        }

        [Fact]
        public async Task ItsSignOutLink_OpensLogin_WhichClearsTheSession()
        {
            // Runs once from the landing page and once from a dictionary page, so the sign-out
            // link is checked on two different pages; null skips the extra Get.
            foreach (string page in new[] { null, "zd/zd_pcjg.aspx" })
            {
                Site admin = await Site.SignIn();
                if (page != null) await admin.Get(page);
                string logout = System.Text.RegularExpressions.Regex.Match(admin.Text, "<a class=\"logout\" href=\"([^\"]+)\">退出</a>").Groups[1].Value;
                // Before sign-out the district query works and returns at least three rows. The
                // link is resolved against the current URL, since it may be relative. After
                // following it, the same call returns the timeout message.
                Assert.True((await admin.Call("zdssdq_hand", "qry")).Total() >= 3);
                await admin.Get(new Uri(admin.Url, logout).ToString());
                Assert.Equal("/login.aspx", admin.Url.AbsolutePath);
                Assert.Equal("登录超时，请重新登录！", (await admin.Call("zdssdq_hand", "qry")).Msg());
            }
        }
    }
}
