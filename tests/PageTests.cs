/*
 * Opens pages with a fresh Site session and checks that each returns 200 with no "Exception" in
 * its HTML. It also checks that the master page shows the dictionary menu only when signed in, and
 * that index.aspx echoes posted fields HTML-encoded.
 */
namespace DRAVIDEX.Tests
{
    /// <summary>J32 只需打开的页面与母版页</summary>
    public class PageTests
    {
        [Theory]
        [InlineData("About.aspx")]
        [InlineData("Default.aspx")]
        [InlineData("index1.aspx")]
        [InlineData("error.aspx")]
        [InlineData("Account/Login.aspx?ReturnUrl=/x")]
        [InlineData("Account/ChangePassword.aspx")]
        [InlineData("Account/ChangePasswordSuccess.aspx")]
        [InlineData("erwm/erwmpic.aspx")]
        public async Task Page_OpensWithoutAServerError(string page)
        {
            Site site = new Site();
            string html = await site.Get(page);
            Assert.Equal(System.Net.HttpStatusCode.OK, site.Response.StatusCode);
            Assert.DoesNotContain("Exception", html);
            // The login page passes its ReturnUrl on to the register link URL-encoded, so /x
            // appears as %2fx.
            if (page.StartsWith("Account/Login"))
                Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fx\"", html);
        }

        [Fact]
        public async Task SiteMaster_ShowsTheMenuWhenSignedIn()
        {
            Assert.Contains(">字典管理</a>", await (await Site.SignIn()).Get("Default.aspx"));
            Assert.DoesNotContain(">字典管理</a>", await new Site().Get("Default.aspx"));
        }

        [Fact]
        public async Task Index_EchoesThePostedForm()
        {
            string text = await new Site().Post("index.aspx", ("a", "1"), ("名称", "值"));
            Assert.Equal("Form: a:1<br>Form: 名称:值<br>", text);
            // Field names and values are both HTML-encoded in the echo, so markup in a post comes
            // back as plain text.
            Assert.Equal("Form: &lt;b&gt;:&lt;i&gt;x&lt;/i&gt;<br>", await new Site().Post("index.aspx", ("<b>", "<i>x</i>")));
        }
    }
}
