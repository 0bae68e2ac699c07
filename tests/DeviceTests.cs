/*
 * Drives the running site through signed-in Site sessions to exercise radiology device handling:
 * listing and expiry alerts, editing with the QR image and review, per-institution counts, file
 * upload and viewing, and Excel export. AddDevice and InstitutionUser create the fresh institution
 * users and devices each test starts from. Site.Unique keeps device numbers apart, so prefix
 * queries see only that test's rows.
 */
namespace DRAVIDEX.Tests
{
    /// <summary>J10–J14 放射诊疗设备：列表与提醒、编辑与二维码、统计、文件、导出</summary>
    public class DeviceTests
    {
        /// <summary>机构用户（设备的 yljg 取自会话）新增一台设备，返回 rid</summary>
        internal static async Task<string> AddDevice(Site user, string sbbh, DateTime checkedOn, string sblb2 = "10301")
        {
            // sblb1 is the first three characters of sblb2, so the default 10301 is filed under
            // 103; both check dates use the same date, and both check results use the code 101.
            var r = await user.Call("ylsbinfo_hand", "ins", ("_sbbh", sbbh), ("_sblb1", sblb2.Substring(0, 3)), ("_sblb2", sblb2), ("_sbxh", "X1"),
                ("_sbjcrq", checkedOn.ToString("yyyy-MM-dd")), ("_sbpjjg", "101"), ("_fhjcrq", checkedOn.ToString("yyyy-MM-dd")), ("_fhpjjg", "101"));
            Assert.True(r.Ok(), r.ToString());
            // The rid is read back by querying on sbbh and taking the first row, so the number
            // passed in should be unique.
            return (await user.Call("ylsbinfo_hand", "qry", ("sbbh", sbbh))).Rows()[0].Col("rid");
        }

        /// <summary>机构用户主页上显示的本机构代码</summary>
        internal static async Task<string> Jgdm(Site user)
            => System.Text.RegularExpressions.Regex.Match(await user.Get("npage/jginfo_main.aspx"), "data-query=\"pk=([^\"]+)\"").Groups[1].Value;

        /// <summary>
        /// Creates a usertype 3 user, the institution level in the Rights scheme, and signs in with
        /// the password pw.
        /// </summary>
        internal static async Task<Site> InstitutionUser(string jgmc = null) => await Site.SignIn(await Site.NewUser(3, "101", jgmc), "pw");

        [Fact]
        public async Task List_FiltersByCategory_AndTheAlertListsShowExpiredDevices()
        {
            Site user = await InstitutionUser();
            string prefix = Site.Unique("SB");
            // The device checked two years ago is expected to show Red and to appear in the
            // expired (ztgq) alert list; the one checked a month ago, under category 10101, shows
            // F and is left out by the 103/10301 query.
            await AddDevice(user, prefix + "OLD", DateTime.Today.AddYears(-2));
            await AddDevice(user, prefix + "NEW", DateTime.Today.AddMonths(-1), "10101");

            var rows = (await user.Call("ylsbinfo_hand", "qry", ("sbbh", prefix), ("sblb1", "103"), ("sblb2", "10301"))).Rows();
            var old = Assert.Single(rows);
            Assert.Equal("X射线影像诊断--CT", old.Col("sblb2"));
            Assert.Equal("Red", old.Col("sbjc"));
            Assert.Equal("F", (await user.Call("ylsbinfo_hand", "qry", ("sbbh", prefix + "NEW"))).Rows()[0].Col("sbjc"));

            var expired = (await user.Call("ylsbinfo_hand", "qry", ("sbbh", prefix), ("ifxtts", "Yes"), ("iftslb", "ztgq"))).Rows();
            Assert.Equal(prefix + "OLD", Assert.Single(expired).Col("sbbh"));
            Assert.Empty((await user.Call("ylsbinfo_hand", "qry", ("sbbh", prefix), ("iftslb", "ztlj"))).Rows());

            // The alert page is fetched in a separate Site.SignIn() session, and its data-query
            // carries an empty yljg.
            string page = await (await Site.SignIn()).Get("npage/ylsbList_s_ts.aspx");
            Assert.Contains("data-query=\"yljg=&amp;ifxtts=Yes\"", page);
        }

        [Fact]
        public async Task Device_IsAddedWithItsQrCode_EditedApprovedAndDeleted()
        {
            Site user = await InstitutionUser();
            string rid = await AddDevice(user, Site.Unique("SB"), DateTime.Today.AddMonths(-1));
            // The QR code image is served at erwm/{rid}.jpg; a JPEG of more than 1000 bytes is
            // taken as a real image.
            await user.Get("erwm/" + rid + ".jpg");
            Assert.Equal("image/jpeg", user.Response.Content.Headers.ContentType.MediaType);
            Assert.True((await user.Response.Content.ReadAsByteArrayAsync()).Length > 1000);

            Assert.True((await user.Call("ylsbinfo_hand", "upd", ("pk", rid), ("_sbxh", "X2"), ("_shzt", "1"))).Ok());
            var row = (await user.Call("ylsbinfo_hand", "inf", ("pk", rid))).Rows()[0];
            Assert.Equal("X2", row.Col("sbxh"));
            Assert.Equal("1", row.Col("shzt"));
            // Review moves shzt from the 1 set by upd to 2.
            Assert.Equal("成功审核[1/1]条数据;", (await user.Call("ylsbinfo_hand", "che", ("pk", rid))).Msg());
            Assert.Equal("2", (await user.Call("ylsbinfo_hand", "inf", ("pk", rid))).Rows()[0].Col("shzt"));

            Assert.StartsWith("处理记录", (await user.Call("ylsbinfo_hand", "ewmcreat")).Msg());
            // A different institution user's delete removes nothing (0/1), while the owner's
            // delete succeeds and inf then returns no rows.
            Assert.Equal("成功删除[0/1]条数据;", (await (await InstitutionUser()).Call("ylsbinfo_hand", "del", ("pk", rid))).Msg());
            Assert.True((await user.Call("ylsbinfo_hand", "del", ("pk", rid))).Ok());
            Assert.Empty((await user.Call("ylsbinfo_hand", "inf", ("pk", rid))).Rows());
        }

        [Fact]
        public async Task Count_ForAnInstitution_SeparatesValidAndExpiredChecks()
        {
            Site user = await InstitutionUser();
            await AddDevice(user, Site.Unique("SB"), DateTime.Today.AddYears(-2));
            await AddDevice(user, Site.Unique("SB"), DateTime.Today.AddMonths(-1));
            string jgdm = await Jgdm(user);
            // Of the two new devices, the one checked a month ago counts as valid and the
            // two-year-old one as expired.
            var mine = (await user.Call("ylsbinfo_hand", "count", ("tjtype", "yljg"), ("pk", jgdm))).Rows()[0];
            Assert.Equal("2", mine.Col("sbcount"));
            Assert.Equal("1", mine.Col("sbjycount"));
            Assert.Equal("1", mine.Col("gqztcount"));
        }

        [Fact]
        public async Task File_IsUploadedThenViewed()
        {
            Site user = await InstitutionUser();
            var content = new MultipartFormDataContent { { new ByteArrayContent("%PDF-1.4 report"u8.ToArray()), "file", "report.pdf" } };
            var http = new HttpClient { BaseAddress = Site.Base };
            string path = await (await http.PostAsync("ashx/uploadfile.ashx", content)).Content.ReadAsStringAsync();
            Assert.Matches(@"^\.\./upload/.+\.pdf$", path);
            Assert.Equal("%PDF-1.4 report", await http.GetStringAsync(new Uri(new Uri(Site.Base, "npage/"), path)));
            var page = new MultipartFormDataContent { { new ByteArrayContent("<%@ Page Language=\"C#\" %>"u8.ToArray()), "file", "report.aspx" } };
            // An .aspx upload gets an empty reply instead of a path.
            Assert.Equal("", await (await http.PostAsync("ashx/uploadfile.ashx", page)).Content.ReadAsStringAsync());

            string rid = await AddDevice(user, Site.Unique("SB"), DateTime.Today);
            Assert.True((await user.Call("ylsbinfo_hand", "upd", ("pk", rid), ("_sbtp", path))).Ok());
            Assert.Equal(path, await user.Post("ashx/ylsbinfo_hand.ashx?mode=pic", ("pk", rid)));
            // The stored path comes back from mode pic and is embedded in the viewer page's
            // iframe.
            Assert.Contains("<iframe src=\"" + path + "\"", await user.Get("npage/viewFiles.aspx?tpath=" + Uri.EscapeDataString(path) + "&bg=zt"));
        }

        [Fact]
        public async Task Export_CarriesTheListedDevices()
        {
            Site user = await InstitutionUser();
            string sbbh = Site.Unique("EXP");
            await AddDevice(user, sbbh, DateTime.Today);
            // The qry call comes before the export, and the export is expected to carry the device
            // just listed.
            await user.Call("ylsbinfo_hand", "qry", ("sbbh", sbbh));
            string excel = await user.Export("npage/ylsbList.aspx");
            Assert.Contains(sbbh, excel);
            Assert.Contains("X射线影像诊断", excel);
        }
    }
}
