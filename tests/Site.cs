/*
 * Drives the web application over HTTP the way a browser would. Each Site owns one HttpClient with
 * its own cookie container, so a session started by SignIn stays with that instance. Get, Post,
 * Call and Export all record the final Url, Response and Text of the last request for tests to
 * inspect. Call posts to a handler and parses the JSON reply, which the Json extensions then read.
 * Export replays the page's hidden fields to press its export button.
 */
using System.Net;
using System.Text.Json;

namespace DRAVIDEX.Tests
{
    /// <summary>一个浏览器会话：保留 Cookie，跟随跳转</summary>
    public class Site
    {
        /// <summary>
        /// The target comes from DRAVIDEX_URL when it is set, otherwise from a local address, and
        /// every relative path resolves against it.
        /// </summary>
        public static readonly Uri Base = new Uri(Environment.GetEnvironmentVariable("DRAVIDEX_URL") ?? "http://127.0.0.1:8080/");
        readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Base };

        /// <summary>最后一次请求（跳转之后）的地址</summary>
        public Uri Url { get; private set; }
        public HttpResponseMessage Response { get; private set; }
        /// <summary>最后一次请求返回的正文</summary>
        public string Text { get; private set; }

        public async Task<string> Get(string path)
        {
            Response = await http.GetAsync(path);
            // After HttpClient has followed redirects, RequestMessage holds the last request, so
            // Url is where a browser would end up; the sign-in tests check exactly this.
            Url = Response.RequestMessage.RequestUri;
            return Text = await Response.Content.ReadAsStringAsync();
        }

        public async Task<string> Post(string path, params (string, string)[] form)
        {
            Response = await http.PostAsync(path, new FormUrlEncodedContent(form.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2))));
            Url = Response.RequestMessage.RequestUri;
            return Text = await Response.Content.ReadAsStringAsync();
        }

        /// <summary>像页面脚本那样调用一般处理程序：POST ashx/{handler}.ashx?mode=…</summary>
        public async Task<JsonElement> Call(string handler, string mode, params (string, string)[] form)
        {
            string text = await Post("ashx/" + handler + ".ashx?mode=" + mode, form);
            // A reply that is not JSON makes Parse throw, which fails the calling test.
            return JsonDocument.Parse(text).RootElement;
        }

        /// <summary>打开页面并按下服务器端导出按钮（回发 expButton），返回下载的 Excel 正文</summary>
        public async Task<string> Export(string page)
        {
            string html = await Get(page);
            // Collects every hidden input, such as view state, and HTML-decodes the values so they
            // post back as the page sent them. The regex expects name, id and value in that order.
            List<(string, string)> form = System.Text.RegularExpressions.Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Select(m => (m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
            // The button's full name ends in expButton and may carry a naming prefix. Posting that
            // name with a value makes the page take the post-back as a click on that button.
            string button = System.Text.RegularExpressions.Regex.Match(html, "name=\"([^\"]*expButton)\" value=\"([^\"]*)\"").Groups[1].Value;
            form.Add((button, "导出Excel"));
            string text = await Post(page, form.ToArray());
            // Fails the test unless the reply is served as an Excel download.
            Assert.Equal("application/ms-excel", Response.Content.Headers.ContentType.MediaType);
            return text;
        }

        public static async Task<Site> SignIn(string name = "admin", string pass = "admin123")
        {
            Site site = new Site();
            // The login page is opened first, then the form is posted to mainpage.aspx. The
            // redirect decides where Url ends: the user's landing page on success, login.aspx on
            // failure.
            await site.Get("login.aspx");
            await site.Post("mainpage.aspx", ("rURL", "login.aspx"), ("userno", name), ("userpass", pass));
            return site;
        }

        /// <summary>
        /// Appends the first eight hex digits of a new GUID, so Unique("JY") gives JY followed by 8
        /// characters, and separate calls practically never collide.
        /// </summary>
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>由超级管理员建一个用户（类型 3 时连同新机构），返回其登录名</summary>
        public static async Task<string> NewUser(int type, string ssdq = "101", string jgmc = null)
        {
            // Every call signs in a separate admin session. Each new user's password is pw, and a
            // missing institution name is replaced with a unique one, so each type 3 user gets its
            // own institution.
            Site admin = await SignIn();
            string name = Unique("u" + type + "_");
            JsonElement r = await admin.Call("userinfo_hand", "ins", ("_username", name), ("_usertype", type.ToString()), ("_userpass", "pw"),
                ("_ssdq", ssdq), ("_ssjgmc", jgmc ?? Unique("机构")));
            Assert.True(r.GetProperty("success").GetBoolean(), r.ToString());
            return name;
        }
    }

    public static class Json
    {
        public static bool Ok(this JsonElement e) => e.GetProperty("success").GetBoolean();
        public static string Msg(this JsonElement e) => e.GetProperty("msg").GetString();
        public static JsonElement[] Rows(this JsonElement e) => e.GetProperty("rows").EnumerateArray().ToArray();
        public static int Total(this JsonElement e) => e.GetProperty("total").GetInt32();
        /// <summary>
        /// Row columns come back with a JSON_ prefix, so Col("jgmc") reads JSON_jgmc.
        /// </summary>
        public static string Col(this JsonElement row, string column) => row.GetProperty("JSON_" + column).GetString();
    }
}
