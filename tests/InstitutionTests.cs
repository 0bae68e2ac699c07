/*
 * Covers institution records through the yljginfo_hand and yljginfozlxm_hand handlers and the list
 * page export. Each test creates institutions with Site.Unique names, so filters by that name or
 * prefix see only the test's own rows. AddInstitution inserts a row and then looks it up by name
 * to get the server-assigned code jgdm, which later calls pass as pk. Several tests compare what
 * the admin gets with what a district or institution user gets for the same request, checking that
 * the server limits those users to their own district or institution.
 */
namespace DRAVIDEX.Tests
{
    /// <summary>J4–J9 医疗机构：列表、编辑、主页、诊疗项目、导出、统计</summary>
    public class InstitutionTests
    {
        /// <summary>
        /// The lookup by name takes the first row, so the name must be unique. ssdq defaults to
        /// 102, while the unit category and level are fixed at 101 and 102.
        /// </summary>
        static async Task<string> AddInstitution(Site site, string name, string ssdq = "102")
        {
            Assert.True((await site.Call("yljginfo_hand", "ins", ("_jgmc", name), ("_ssdq", ssdq), ("_dwlb", "101"), ("_dwjb", "102"))).Ok());
            return (await site.Call("yljginfo_hand", "qry", ("jgmc", name))).Rows()[0].Col("jgdm");
        }

        [Fact]
        public async Task List_FiltersSortsAndPages_AndIsScopedForADistrictUser()
        {
            Site admin = await Site.SignIn();
            string prefix = Site.Unique("列表");
            await AddInstitution(admin, prefix + "A");
            await AddInstitution(admin, prefix + "B");
            await AddInstitution(admin, prefix + "C", "101");

            // The prefix filter with district 102 and level 102 matches A and B but not C, which
            // is in 101. Sorting by name in descending order with one row per page puts B on page
            // 1, while Total still reports both matches.
            var page = await admin.Call("yljginfo_hand", "qry", ("jgmc", prefix), ("ssdq", "102"), ("dwjb", "102"),
                ("sort", "JSON_jgmc"), ("order", "desc"), ("pageindex", "1"), ("limit", "1"));
            Assert.Equal(2, page.Total());
            Assert.Equal(prefix + "B", Assert.Single(page.Rows()).Col("jgmc"));
            Assert.Equal("河西区", page.Rows()[0].Col("ssdq"));
            // Page 2 of the same descending order holds A. dwjb is dropped here, which changes
            // nothing, because all three institutions share level 102.
            page = await admin.Call("yljginfo_hand", "qry", ("jgmc", prefix), ("ssdq", "102"), ("sort", "JSON_jgmc"), ("order", "desc"), ("pageindex", "2"), ("limit", "1"));
            Assert.Equal(prefix + "A", page.Rows()[0].Col("jgmc"));

            Site district = await Site.SignIn(await Site.NewUser(2, "101"), "pw");
            // The district user asks for district 102 yet gets only C, which was created in 101,
            // so its own district replaces the requested one; fbtj likewise totals 1.
            var rows = (await district.Call("yljginfo_hand", "qry", ("jgmc", prefix), ("ssdq", "102"))).Rows();
            Assert.Equal(prefix + "C", Assert.Single(rows).Col("jgmc"));
            Assert.Equal(1, (await district.Call("yljginfo_hand", "fbtj", ("jgmc", prefix))).Total());
        }

        [Fact]
        public async Task Institution_IsAddedEditedApprovedAndDeleted()
        {
            Site admin = await Site.SignIn();
            string name = Site.Unique("医院");
            string jgdm = await AddInstitution(admin, name);
            // The generated code starts with the district number and a dash, here 102- from
            // AddInstitution's default.
            Assert.StartsWith("102-", jgdm);
            // An insert that repeats an existing name is refused, even though it sends fewer
            // fields.
            Assert.Equal("新增保存失败:机构名称已存在", (await admin.Call("yljginfo_hand", "ins", ("_jgmc", name), ("_ssdq", "102"))).Msg());

            // The update sets shzt to 1; the che action below then moves it to 2 and reports
            // [1/1].
            Assert.True((await admin.Call("yljginfo_hand", "upd", ("pk", jgdm), ("_jgmc", name), ("_frdb", "张三"), ("_shzt", "1"))).Ok());
            var row = (await admin.Call("yljginfo_hand", "inf", ("pk", jgdm))).Rows()[0];
            Assert.Equal("张三", row.Col("frdb"));
            Assert.Equal("1", row.Col("shzt"));

            Assert.Equal("成功审核[1/1]条数据;", (await admin.Call("yljginfo_hand", "che", ("pk", jgdm))).Msg());
            Assert.Equal("2", (await admin.Call("yljginfo_hand", "inf", ("pk", jgdm))).Rows()[0].Col("shzt"));

            Site institution = await DeviceTests.InstitutionUser();
            // An institution user's delete of another institution removes 0 of 1. The admin's
            // delete removes it, and inf then returns no rows.
            Assert.Equal("成功删除[0/1]条数据;", (await institution.Call("yljginfo_hand", "del", ("pk", jgdm))).Msg());
            Assert.Equal("成功删除[1/1]条数据;", (await admin.Call("yljginfo_hand", "del", ("pk", jgdm))).Msg());
            Assert.Empty((await admin.Call("yljginfo_hand", "inf", ("pk", jgdm))).Rows());
        }

        [Fact]
        public async Task MainPage_OfAnInstitutionUser_ShowsItsInstitutionAndDevices()
        {
            string name = Site.Unique("本机构");
            // An institution user lands on its main page. That page's HTML carries the institution
            // code in a yljginfo_hand data-query attribute, and the regex reads it back because
            // NewUser returns only the login name.
            Site user = await Site.SignIn(await Site.NewUser(3, "101", name), "pw");
            string page = user.Text;
            string jgdm = System.Text.RegularExpressions.Regex.Match(page, "data-handler=\"yljginfo_hand\" data-query=\"pk=([^\"]+)\"").Groups[1].Value;
            var row = (await user.Call("yljginfo_hand", "inf", ("pk", jgdm))).Rows()[0];
            Assert.Equal(name, row.Col("jgmc"));
            // District 101 is shown as 和平区 in ssdqmc.
            Assert.Equal("和平区", row.Col("ssdqmc"));
            // The page also lists devices filtered by yljg equal to that code, and a new
            // institution has none.
            Assert.Contains("data-query=\"yljg=" + jgdm + "\"", page);
            Assert.Equal(0, (await user.Call("ylsbinfo_hand", "qry", ("yljg", jgdm))).Total());

            // Without filters, fbtj for the institution user totals 1. Every row of the category
            // breakdown fltj counts 0 devices, while the rows still include the CT category.
            Assert.Equal(1, (await user.Call("yljginfo_hand", "fbtj")).Total());
            var categories = (await user.Call("yljginfo_hand", "fltj")).Rows();
            Assert.Contains(categories, r => r.Col("zdmc") == "X射线影像诊断--CT");
            Assert.All(categories, r => Assert.Equal("0", r.Col("sbcount")));
        }

        [Fact]
        public async Task TreatmentItems_AreSavedReadBackAndFiltered()
        {
            Site admin = await Site.SignIn();
            string name = Site.Unique("诊疗");
            string jgdm = await AddInstitution(admin, name);
            // pk holds a comma list of second-level item numbers. Without pk the same insert fails
            // with the null-PK message.
            Assert.True((await admin.Call("yljginfozlxm_hand", "ins", ("jgdm", jgdm), ("pk", "10101,10301"))).Ok());
            Assert.Equal("PK字段为Null", (await admin.Call("yljginfozlxm_hand", "ins", ("jgdm", jgdm))).Msg());

            var items = (await admin.Call("yljginfozlxm_hand", "qry", ("jgdm", jgdm))).Rows();
            // qry returns every item, and bz 1 marks the saved ones; here they come back in the
            // order sent.
            Assert.Equal(new[] { "10101", "10301" }, items.Where(r => r.Col("bz") == "1").Select(r => r.Col("zdbh")));
            var row = (await admin.Call("yljginfo_hand", "inf", ("pk", jgdm))).Rows()[0];
            // The institution stores the items as a comma-wrapped list of first-level/second-level
            // pairs, with the first three digits as the first level: 10101 becomes 101-10101 and
            // 10301 becomes 103-10301.
            Assert.Equal(",101-10101,103-10301,", row.Col("zlxm"));
            // Filtering by first level 103 and second level 10301 finds the institution, while
            // first level 102 matches none of its items.
            Assert.Equal(1, (await admin.Call("yljginfo_hand", "qry", ("jgmc", name), ("zlxm", "103"), ("zlxmer", "10301"))).Total());
            Assert.Equal(0, (await admin.Call("yljginfo_hand", "qry", ("jgmc", name), ("zlxm", "102"))).Total());
        }

        [Fact]
        public async Task Export_CarriesTheListedInstitutions()
        {
            Site admin = await Site.SignIn();
            string prefix = Site.Unique("导出");
            await AddInstitution(admin, prefix + "甲");
            // The query runs in the same session just before the export, and the exported sheet
            // must then contain the new name and its district name, so the export follows this
            // session's last list.
            await admin.Call("yljginfo_hand", "qry", ("jgmc", prefix + "甲"));
            string excel = await admin.Export("npage/yljgList_s.aspx");
            Assert.Contains("<th>机构名称</th>", excel);
            Assert.Contains(prefix + "甲", excel);
            Assert.Contains("河西区", excel);
        }
    }
}
