/*
 * Checks the infoSearch_h and infosearch_hand search and count handlers and their exports. Each
 * test makes a fresh district with NewDistrict and puts its institutions and devices there, so
 * filters and counts see only the test's own data. Devices are added by institution users created
 * in that district. TableRow pulls the cell texts of one row from the HTML tables that the count
 * modes return in msg. Each export is opened in the same session right after the search it should
 * reflect.
 */
using System.Text.RegularExpressions;

namespace DRAVIDEX.Tests
{
    /// <summary>J18–J21 查询与统计及其导出</summary>
    public class SearchTests
    {
        /// <summary>新建一个区，使统计只数到本测试的数据</summary>
        static async Task<string> NewDistrict(Site admin, string name)
        {
            // Creates a top-level district with an empty sjbh. Its code is found by name among all
            // districts because the insert does not return it, and Single fails if the name
            // appears twice.
            Assert.True((await admin.Call("zdssdq_hand", "ins", ("_zdmc", name), ("_sjbh", ""), ("_px", "9"))).Ok());
            return (await admin.Call("zdssdq_hand", "qry")).Rows().Single(r => r.Col("zdmc") == name).Col("zdbh");
        }

        /// <summary>
        /// Inserts an institution with the given district, unit category and level, and fails the
        /// test if the handler reports no success.
        /// </summary>
        static async Task AddInstitution(Site admin, string name, string ssdq, string dwlb, string dwjb)
            => Assert.True((await admin.Call("yljginfo_hand", "ins", ("_jgmc", name), ("_ssdq", ssdq), ("_dwlb", dwlb), ("_dwjb", dwjb))).Ok());

        /// <summary>统计表中某一行的各格文字</summary>
        static string[] TableRow(string html, string first)
            => Regex.Matches(Regex.Match(html, "<tr[^>]*>\\s*<td[^>]*>\\s*" + first + "\\s*</td>.*?</tr>", RegexOptions.Singleline).Value, "<td[^>]*>\\s*(.*?)\\s*</td>", RegexOptions.Singleline)
                .Select(m => m.Groups[1].Value).ToArray();

        [Fact]
        public async Task InstitutionSearch_ByMultiChoiceFilters_AndItsExport()
        {
            Site admin = await Site.SignIn();
            string prefix = Site.Unique("查");
            string d = await NewDistrict(admin, prefix + "区");
            await AddInstitution(admin, prefix + "A", d, "101", "101");
            await AddInstitution(admin, prefix + "B", d, "102", "101");
            await AddInstitution(admin, prefix + "C", d, "103", "101");

            // dwlb takes a comma list, so 101,102 selects A and B but not C, and sorting by name
            // fixes their order.
            var found = await admin.Call("infoSearch_h", "jgs", ("ssdq", d), ("dwlb", "101,102"), ("dwjb", "101"), ("sort", "JSON_jgmc"));
            Assert.Equal(new[] { prefix + "A", prefix + "B" }, found.Rows().Select(r => r.Col("jgmc")));
            // The export taken right after the search must hold B and not C.
            string excel = await admin.Export("npage/yljg_seach.aspx");
            Assert.Contains(prefix + "B", excel);
            Assert.DoesNotContain(prefix + "C", excel);
        }

        [Fact]
        public async Task DeviceSearch_ByCategory_AndItsExport()
        {
            Site admin = await Site.SignIn();
            string prefix = Site.Unique("SS");
            string d = await NewDistrict(admin, prefix + "区");
            Site user = await Site.SignIn(await Site.NewUser(3, d), "pw");
            await DeviceTests.AddDevice(user, prefix + "CT", DateTime.Today, "10301");
            await DeviceTests.AddDevice(user, prefix + "JSQ", DateTime.Today, "10101");

            // sblb2 is a comma list: 10301 matches the CT device, and the 10101 device falls
            // outside first level 103, so exactly one row remains.
            var found = await admin.Call("infoSearch_h", "sbs", ("ssdq", d), ("sblb1", "103"), ("sblb2", "10301,10302"));
            Assert.Equal(prefix + "CT", Assert.Single(found.Rows()).Col("sbbh"));
            string excel = await admin.Export("npage/ylsb_seach.aspx");
            Assert.Contains(prefix + "CT", excel);
            Assert.DoesNotContain(prefix + "JSQ", excel);
        }

        [Fact]
        public async Task CountTables_CountTheDistrictsData_AndExportIt()
        {
            Site admin = await Site.SignIn();
            // A fresh admin session that has searched nothing exports the count page without any
            // data cells.
            Assert.DoesNotContain("<td>", await admin.Export("npage/ylsb_count.aspx"));
            string prefix = Site.Unique("统");
            string d = await NewDistrict(admin, prefix + "区");
            await AddInstitution(admin, prefix + "A", d, "101", "101");
            await AddInstitution(admin, prefix + "B", d, "101", "102");
            Site user = await Site.SignIn(await Site.NewUser(3, d), "pw");
            await DeviceTests.AddDevice(user, prefix + "1", DateTime.Today, "10301");
            await DeviceTests.AddDevice(user, prefix + "2", DateTime.Today, "10302");
            await DeviceTests.AddDevice(user, prefix + "3", DateTime.Today, "10101");

            // jgc returns an HTML table in msg. The new district's row should read its name, then
            // a total of 3 (A, B and the institution NewUser makes for the type 3 user), then A
            // and B each counted once under their levels.
            string jg = (await admin.Call("infoSearch_h", "jgc", ("ssdq", d))).Msg();
            // 区、总数，然后 单位级别 三级/二级/一级 …
            Assert.Equal(new[] { prefix + "区", "3", "1", "1", "0" }, TableRow(jg, prefix + "区").Take(5));
            string excel = await admin.Export("npage/yljg_count.aspx");
            Assert.Contains(prefix + "区", excel);
            // The exported sheet must not contain the background-color:#eee style.
            Assert.DoesNotContain("background-color:#eee;", excel);

            string sb = (await admin.Call("infoSearch_h", "sbc", ("ssdq", d))).Msg();
            // sbc counts the three devices in the second cell of the district row.
            Assert.Equal("3", TableRow(sb, prefix + "区")[1]);
            Assert.Contains(prefix + "区", await admin.Export("npage/ylsb_count.aspx"));
        }

        [Fact]
        public async Task DistrictUser_SearchesAndCountsOnlyItsOwnDistrict_WhateverRegionItSends()
        {
            Site admin = await Site.SignIn();
            string prefix = Site.Unique("本区");
            string d1 = await NewDistrict(admin, prefix + "区1"), d2 = await NewDistrict(admin, prefix + "区2");
            await AddInstitution(admin, prefix + "1", d1, "101", "101");
            await AddInstitution(admin, prefix + "2", d2, "101", "101");
            Site own = await Site.SignIn(await Site.NewUser(3, d1, prefix + "1"), "pw");
            Site other = await Site.SignIn(await Site.NewUser(3, d2, prefix + "2"), "pw");
            await DeviceTests.AddDevice(own, prefix + "S1", DateTime.Today);
            await DeviceTests.AddDevice(other, prefix + "S2", DateTime.Today);
            Site district = await Site.SignIn(await Site.NewUser(2, d1), "pw");

            // The district user gets only its own institution, both without ssdq and when it
            // explicitly asks for d2.
            Assert.Equal(new[] { prefix + "1" }, (await district.Call("infoSearch_h", "jgs", ("jgmc", prefix))).Rows().Select(r => r.Col("jgmc")));
            Assert.Equal(new[] { prefix + "1" }, (await district.Call("infoSearch_h", "jgs", ("jgmc", prefix), ("ssdq", d2))).Rows().Select(r => r.Col("jgmc")));
            // Asking for the other district's institution code returns no devices, while its own
            // code returns only S1.
            Assert.Empty((await district.Call("infoSearch_h", "sbs", ("jgdm", await DeviceTests.Jgdm(other)))).Rows());
            Assert.Equal(prefix + "S1", Assert.Single((await district.Call("infoSearch_h", "sbs", ("jgdm", await DeviceTests.Jgdm(own)))).Rows()).Col("sbbh"));
            foreach (string mode in new[] { "jgc", "sbc" })
            {
                // In both count modes, a request for d2 still yields only the d1 row, counting 1;
                // TableRow returns an empty array when a row is missing.
                string table = (await district.Call("infoSearch_h", mode, ("ssdq", d2))).Msg();
                Assert.Equal("1", TableRow(table, prefix + "区1")[1]);
                Assert.Empty(TableRow(table, prefix + "区2"));
            }
            // The older infosearch_hand handler limits a district user the same way.
            Assert.Equal(new[] { prefix + "1" }, (await district.Call("infosearch_hand", "jgs", ("jgmc", prefix))).Rows().Select(r => r.Col("jgmc")));
        }

        [Fact]
        public async Task OlderSearchHandler_FiltersBySecondLevelTreatmentItem_AndCounts()
        {
            Site admin = await Site.SignIn();
            string name = Site.Unique("旧查");
            await AddInstitution(admin, name, "101", "101", "101");
            string jgdm = (await admin.Call("yljginfo_hand", "qry", ("jgmc", name))).Rows()[0].Col("jgdm");
            Assert.True((await admin.Call("yljginfozlxm_hand", "ins", ("jgdm", jgdm), ("pk", "10301"))).Ok());

            // zlxmer is a comma list of second-level items. 10301,10201 matches because 10301 was
            // saved, giving 1, while 10101 was not saved, giving 0.
            Assert.Equal(1, (await admin.Call("infosearch_hand", "jgs", ("jgmc", name), ("zlxmer", "10301,10201"))).Total());
            Assert.Equal(0, (await admin.Call("infosearch_hand", "jgs", ("jgmc", name), ("zlxmer", "10101"))).Total());
            // jgc on the older handler returns rows instead of an HTML table; the level code 101
            // reads 三级, and the institution has no devices.
            var counted = Assert.Single((await admin.Call("infosearch_hand", "jgc", ("jgmc", name))).Rows());
            Assert.Equal("三级", counted.Col("dwjb"));
            Assert.Equal("0", counted.Col("sbcount"));
        }
    }
}
