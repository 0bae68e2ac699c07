/*
 * Runs every dictionary handler through the same add, read, edit and delete cycle as admin, then
 * checks the rules that span tables. Entries in use cannot be deleted, second-level lists filter
 * by parent codes, and a changed sort number is written into the institutions that use the entry.
 * Add creates an entry and finds its new zdbh by its unique name.
 */
namespace DRAVIDEX.Tests
{
    /// <summary>J22–J27 字典：增删改查、使用中不能删除、按上级查二级、排序号回写</summary>
    public class DictionaryTests
    {
        static async Task<string> Add(Site admin, string handler, string name, string parent = "", string px = "5")
        {
            var r = await admin.Call(handler, "ins", ("_zdmc", name), ("_sjbh", parent), ("_px", px));
            Assert.True(r.Ok(), r.ToString());
            // Single throws unless exactly one listed row has this name, which Site.Unique makes
            // true for a fresh entry.
            return (await admin.Call(handler, "qry")).Rows().Single(row => row.Col("zdmc") == name).Col("zdbh");
        }

        [Theory]
        [InlineData("zdssdq_hand", "")]
        [InlineData("zddwjb_hand", "")]
        [InlineData("zddwlb_hand", "")]
        [InlineData("zdsblb_hand", "")]
        [InlineData("zdsblber_hand", "103")]
        [InlineData("zdzlxm_hand", "")]
        [InlineData("zdzlxmer_hand", "101")]
        [InlineData("zdjcjg_hand", "")]
        [InlineData("zdpcjg_hand", "")]
        public async Task Entry_IsAddedListedEditedAndDeleted(string handler, string parent)
        {
            Site admin = await Site.SignIn();
            string name = Site.Unique("项");
            string zdbh = await Add(admin, handler, name, parent);
            // The handlers number new entries from the current maximum rid, so a fresh entry is
            // expected above 2000.
            Assert.True(int.Parse(zdbh) > 2000);
            Assert.Equal(name, (await admin.Call(handler, "inf", ("pk", zdbh))).Rows()[0].Col("zdmc"));

            Assert.True((await admin.Call(handler, "upd", ("pk", zdbh), ("_zdmc", name + "改"), ("_sjbh", parent), ("_px", "6"))).Ok());
            var row = (await admin.Call(handler, "qry")).Rows().Single(r => r.Col("zdbh") == zdbh);
            Assert.Equal(name + "改", row.Col("zdmc"));
            Assert.Equal("6", row.Col("px"));

            Site institution = await DeviceTests.InstitutionUser();
            // The institution user (usertype 3) is refused for both del and ins by the shared
            // dictionary check before admin's delete succeeds.
            Assert.Equal("无权限操作！", (await institution.Call(handler, "del", ("pk", zdbh))).Msg());
            Assert.Equal("无权限操作！", (await institution.Call(handler, "ins", ("_zdmc", name), ("_sjbh", parent), ("_px", "1"))).Msg());
            Assert.StartsWith("成功删除[1/1]条数据;", (await admin.Call(handler, "del", ("pk", zdbh))).Msg());
            Assert.DoesNotContain((await admin.Call(handler, "qry")).Rows(), r => r.Col("zdbh") == zdbh);
        }

        [Fact]
        public async Task Delete_IsRefusedWhileAnInstitutionOrDeviceUsesTheCode()
        {
            Site admin = await Site.SignIn();
            string district = await Add(admin, "zdssdq_hand", Site.Unique("区"));
            Assert.True((await admin.Call("yljginfo_hand", "ins", ("_jgmc", Site.Unique("用")), ("_ssdq", district))).Ok());
            string unused = await Add(admin, "zdssdq_hand", Site.Unique("区"));
            // district is referenced by the new institution while unused is not, so the two-id
            // delete removes one of two and district stays listed.
            Assert.StartsWith("成功删除[1/2]条数据;", (await admin.Call("zdssdq_hand", "del", ("pk", district + "," + unused))).Msg());
            Assert.Contains((await admin.Call("zdssdq_hand", "qry")).Rows(), r => r.Col("zdbh") == district);

            Site user = await DeviceTests.InstitutionUser();
            await DeviceTests.AddDevice(user, Site.Unique("SB"), DateTime.Today, "10302");
            // The code 10302 is used by the device just added, and that device also uses 101 for
            // both check results, so neither code can be deleted.
            Assert.StartsWith("成功删除[0/1]条数据;", (await admin.Call("zdsblber_hand", "del", ("pk", "10302"))).Msg());
            Assert.StartsWith("成功删除[0/1]条数据;", (await admin.Call("zdjcjg_hand", "del", ("pk", "101"))).Msg());
        }

        [Fact]
        public async Task SecondLevels_AreListedByTheirParents()
        {
            Site admin = await Site.SignIn();
            Assert.Contains("<select name=\"_sjbh\" data-dict=\"zdsblb_hand\"", await admin.Get("zd/zd_sblber.aspx"));
            string page = await admin.Get("zd/zd_zlxmer.aspx?menuactive=10800");
            Assert.Contains("<select name=\"_sjbh\" data-dict=\"zdzlxm_hand\"", page);
            Assert.Contains("data-handler=\"zdzlxmer_hand\" data-mode=\"plqry\"", page);
            // Sorting by JSON_px descending must return px values already in descending order.
            var byOrder = (await admin.Call("zdzlxmer_hand", "plqry", ("sort", "JSON_px"), ("order", "desc"))).Rows().Select(r => int.Parse(r.Col("px"))).ToArray();
            Assert.Equal(byOrder.OrderByDescending(px => px), byOrder);
            // sjbh accepts a comma list: parents 101 and 102 include 10101 and 10201 but not
            // 10301.
            var sblber = (await admin.Call("zdsblber_hand", "plqry", ("sjbh", "101,102"))).Rows().Select(r => r.Col("zdbh")).ToArray();
            Assert.Contains("10101", sblber);
            Assert.Contains("10201", sblber);
            Assert.DoesNotContain("10301", sblber);
            var zlxmer = (await admin.Call("zdzlxmer_hand", "plqry", ("sjbh", "102"))).Rows();
            // Each returned row shows its parent as a name (核医学) rather than the code 102.
            Assert.All(zlxmer, r => Assert.Equal("核医学", r.Col("sjbh")));
            Assert.Contains(zlxmer, r => r.Col("zdbh") == "10201");
        }

        [Fact]
        public async Task EditedOrder_IsWrittenIntoTheInstitutionsThatUseIt()
        {
            Site admin = await Site.SignIn();
            string district = await Add(admin, "zdssdq_hand", Site.Unique("区"), "", "5");
            string name = Site.Unique("排");
            Assert.True((await admin.Call("yljginfo_hand", "ins", ("_jgmc", name), ("_ssdq", district))).Ok());
            var before = (await admin.Call("yljginfo_hand", "qry", ("jgmc", name))).Rows()[0];
            Assert.Equal("5", before.Col("px_ssdq"));

            // Updating the district's px to 77 must reach px_ssdq of the institution in that
            // district and move its optdate forward by exactly 10 seconds.
            Assert.True((await admin.Call("zdssdq_hand", "upd", ("pk", district), ("_zdmc", "改名区"), ("_sjbh", ""), ("_px", "77"))).Ok());
            var after = (await admin.Call("yljginfo_hand", "qry", ("jgmc", name))).Rows()[0];
            Assert.Equal("77", after.Col("px_ssdq"));
            Assert.Equal(DateTime.Parse(before.Col("optdate")).AddSeconds(10), DateTime.Parse(after.Col("optdate")));
        }
    }
}
