/*
 * Exercises inspection records and QR scan counting against the running site through Site
 * sessions. Each test signs in, creates its own device with DeviceTests helpers and a Site.Unique
 * number, then calls the sbjyinfo_hand, ylsbinfo_hand, erwmsearch_hand and weixin handlers and
 * asserts on the JSON they return. The inspection tests check that saving a record copies its
 * fields onto the device. The scan tests open the public QR page from a session that never signed
 * in and then read the counters back. Order matters inside each test, because later calls read
 * server state that earlier calls wrote.
 */
namespace DRAVIDEX.Tests
{
    /// <summary>J15 检测记录，J16 扫码，J17 扫码统计</summary>
    public class InspectionTests
    {
        /// <summary>
        /// Builds the form for one record with both the main check and the second check filled in;
        /// both dates come from the same day in yyyy-MM-dd, and the second check's report gets a
        /// "-fh" suffix so the two report fields can be told apart.
        /// </summary>
        static (string, string)[] Record(string sbrid, DateTime on, string report) => new[]
        {
            ("_sbrid", sbrid), ("_sbjcrq", on.ToString("yyyy-MM-dd")), ("_kzpjjg", "101"), ("_sbjcjg", "合格"), ("_kzjcbg", report),
            ("_fhjcrq", on.ToString("yyyy-MM-dd")), ("_fhpjjg", "102"), ("_fhjcjg", "不合格"), ("_fhjcbg", report + "-fh"),
        };

        [Fact]
        public async Task Record_IsAddedListedEditedAndDeleted_AndTheDeviceShowsTheNewest()
        {
            Site user = await DeviceTests.InstitutionUser();
            string sbbh = Site.Unique("JY");
            string sbrid = await DeviceTests.AddDevice(user, sbbh, DateTime.Today.AddYears(-1));
            DateTime on = DateTime.Today.AddDays(-3);

            Assert.True((await user.Call("sbjyinfo_hand", "ins", Record(sbrid, on, "a.pdf"))).Ok());
            // A second insert for the same device, a day later and with another report, must be
            // refused with the duplicate message; this is also what keeps the Assert.Single on the
            // listing below valid.
            Assert.Equal("新增保存失败:检验记录已存在", (await user.Call("sbjyinfo_hand", "ins", Record(sbrid, on.AddDays(1), "b.pdf"))).Msg());

            var listed = await user.Call("sbjyinfo_hand", "qry", ("sbbh", sbbh));
            string rid = Assert.Single(listed.Rows()).Col("rid");
            // The detail view derives jcnf from the check date, so with on set three days before
            // today it is that date's year; this differs from today's year during the first days
            // of January.
            Assert.Equal(on.Year.ToString(), (await user.Call("sbjyinfo_hand", "inf", ("pk", rid))).Rows()[0].Col("jcnf"));

            // The update reuses the insert form with pk appended and changes only the report to
            // c.pdf, so the device copy can be checked for the newest value.
            Assert.Equal("修改保存成功", (await user.Call("sbjyinfo_hand", "upd", Record(sbrid, on, "c.pdf").Append(("pk", rid)).ToArray())).Msg());
            // After the update the device row mirrors the record: the main report, the second
            // check's result text, the record id in syjl, and the check date, which comes back in
            // yyyy/M/d form with more text after it, hence StartsWith.
            var device = (await user.Call("ylsbinfo_hand", "inf", ("pk", sbrid))).Rows()[0];
            Assert.Equal("c.pdf", device.Col("sbjcbg"));
            Assert.Equal("不合格", device.Col("fhpjjgtxt"));
            Assert.Equal(rid, device.Col("syjl"));
            Assert.StartsWith(on.ToString("yyyy/M/d"), device.Col("sbjcrq"));

            // Delete reports its result as [deleted/requested], here 1 of 1, and a query by device
            // number then totals 0.
            Assert.Equal("成功删除[1/1]条数据;", (await user.Call("sbjyinfo_hand", "del", ("pk", rid))).Msg());
            Assert.Equal(0, (await user.Call("sbjyinfo_hand", "qry", ("sbbh", sbbh))).Total());
        }

        [Fact]
        public async Task Record_WithoutItsProtectionCheck_IsSaved_AndStillCopiedToTheDevice()
        {
            Site user = await DeviceTests.InstitutionUser();
            string sbrid = await DeviceTests.AddDevice(user, Site.Unique("JY"), DateTime.Today.AddYears(-1));
            DateTime on = DateTime.Today.AddDays(-2);
            // Only the main check fields are sent and no _fh fields, yet the insert still succeeds
            // and the main report and date still reach the device.
            Assert.Equal("新增保存成功", (await user.Call("sbjyinfo_hand", "ins", ("_sbrid", sbrid), ("_sbjcrq", on.ToString("yyyy-MM-dd")),
                ("_kzpjjg", "101"), ("_sbjcjg", "合格"), ("_kzjcbg", "k.pdf"))).Msg());
            var device = (await user.Call("ylsbinfo_hand", "inf", ("pk", sbrid))).Rows()[0];
            Assert.Equal("k.pdf", device.Col("sbjcbg"));
            Assert.StartsWith(on.ToString("yyyy/M/d"), device.Col("sbjcrq"));
        }

        [Fact]
        public async Task ScanOfTheQrAddress_IsCounted_AndShowsTheDeviceWithoutSignIn()
        {
            string jgmc = Site.Unique("扫码");
            Site user = await DeviceTests.InstitutionUser(jgmc);
            string sbbh = Site.Unique("QR");
            string rid = await DeviceTests.AddDevice(user, sbbh, DateTime.Today);
            // A new device starts at zero scans; this count is read per device id.
            Assert.Equal("扫描 0 次", (await user.Call("erwmsearch_hand", "count", ("sbrid", rid))).Msg());

            Site phone = new Site();
            // Opening the QR page without a session counts as one scan. The page also carries the
            // institution code in a jginf data-query attribute, and the regex extracts it for the
            // calls that follow.
            string page = await phone.Get("wx/checkinfo.aspx?rid=" + rid);
            string jgdm = System.Text.RegularExpressions.Regex.Match(page, "data-mode=\"jginf\" data-query=\"pk=([^\"]+)\"").Groups[1].Value;
            Assert.Equal("扫描 1 次", (await user.Call("erwmsearch_hand", "count", ("sbrid", rid))).Msg());
            // Counting by institution code with v_sblb1 103 must find that same single scan.
            Assert.Equal("扫描 1 次", (await user.Call("erwmsearch_hand", "count", ("jgdm", jgdm), ("v_sblb1", "103"))).Msg());

            // The phone session, still not signed in, can read the device and its institution
            // through weixin; the weixin_hand detail returns the same device, with the institution
            // name in yljg.
            Assert.Equal(sbbh, (await phone.Call("weixin", "inf", ("pk", rid))).Rows()[0].Col("sbbh"));
            Assert.Equal(jgmc, (await phone.Call("weixin", "jginf", ("pk", jgdm))).Rows()[0].Col("jgmc"));
            var old = (await phone.Call("weixin_hand", "inf", ("pk", rid))).Rows()[0];
            Assert.Equal(sbbh, old.Col("sbbh"));
            Assert.Equal(jgmc, old.Col("yljg"));
        }

        [Fact]
        public async Task ScanCount_OfADistrictUser_CoversOnlyItsDistrict()
        {
            // Makes an institution user in district 102 and scans one of its devices anonymously,
            // so at least one scan exists outside district 101.
            Site other = await Site.SignIn(await Site.NewUser(3, "102"), "pw");
            await new Site().Get("wx/checkinfo.aspx?rid=" + await DeviceTests.AddDevice(other, Site.Unique("QR"), DateTime.Today));
            Site admin = await Site.SignIn();
            Site district = await Site.SignIn(await Site.NewUser(2, "101"), "pw");
            // The statistics page of a district user renders an empty ssdq into its script, so the
            // client sends no region of its own.
            Assert.Contains("mode: 'count', ssdq: ''", await district.Get("npage/erwm_tj.aspx"));
            string own = (await district.Call("erwmsearch_hand", "count", ("ssdq", ""))).Msg();
            // With an empty ssdq, the district user's count equals the admin's count for 101 and
            // differs from the admin's all-region count, which includes the 102 scan; leaving ssdq
            // out gives the same result as sending it empty.
            Assert.Equal((await admin.Call("erwmsearch_hand", "count", ("ssdq", "101"))).Msg(), own);
            Assert.NotEqual((await admin.Call("erwmsearch_hand", "count", ("ssdq", ""))).Msg(), own);
            Assert.Equal(own, (await district.Call("erwmsearch_hand", "count")).Msg());
        }
    }
}
