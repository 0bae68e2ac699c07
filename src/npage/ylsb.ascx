<%@ Control Language="C#" %>
<script runat="server">
    /// <summary>附加到 qry 的条件，如 ifxtts=Yes</summary>
    public string Query { get; set; }
    bool edit = true, region = true;
    /// <summary>是否可新增、修改、审核、删除</summary>
    public bool Edit { get { return edit; } set { edit = value; } }
    /// <summary>是否按区筛选（区级用户由会话限定，不显示）</summary>
    public bool Region { get { return region; } set { region = value; } }
    /// <summary>是否显示提醒类别（iftslb）</summary>
    public bool Alerts { get; set; }
    protected string Yljg { get { return HttpUtility.UrlEncode(Convert.ToString(Session["jginfo_main"])); } }
</script>
<div class="grid" data-handler="ylsbinfo_hand" data-query="yljg=<%= Yljg %>&amp;<%= Query %>">
    <form class="search">
        <label>设备编号 <input name="sbbh" /></label>
        <% if (region) { %><label>区 <select name="ssdq" data-dict="zdssdq_hand"></select></label><% } %>
        <label>设备类别 <select name="sblb1" data-dict="zdsblb_hand"></select></label>
        <label>二级类别 <select name="sblb2" data-dict="zdsblber_hand" data-parent="sblb1"></select></label>
        <label>状态 <select name="shzt"><option value=""></option><option value="1">待审核</option><option value="2">已审核</option></select></label>
        <% if (Alerts) { %><label>提醒 <select name="iftslb"><option value=""></option><option value="ztlj">状态检测临期</option>
            <option value="fhlj">防护检测临期</option><option value="ztgq">状态检测过期</option><option value="fhgq">防护检测过期</option></select></label><% } %>
        <button type="submit">查询</button>
    </form>
    <% if (edit) { %>
    <div class="tools">
        <button type="button" data-act="add">新增</button>
        <button type="button" data-act="edit">修改</button>
        <button type="button" data-act="che">审核</button>
        <button type="button" data-act="del" data-confirm="确定删除所选设备？">删除</button>
        <button type="button" data-act="ewmcreat" data-nopk>重建二维码</button>
    </div>
    <% } %>
    <table>
        <thead><tr><th></th>
            <th data-col="yljg">医疗机构</th>
            <th data-col="ssdq" data-sort>区</th>
            <th data-col="sbbh" data-sort data-link="sbinfo_main.aspx?rid={rid}">设备编号</th>
            <th data-col="sblb2" data-sort>设备类别</th>
            <th data-col="sbxh">型号</th>
            <th data-col="sbjcrq" data-sort>状态检测日期</th>
            <th data-col="sbpjjgtxt" data-sort>状态检测结果</th>
            <th data-col="sbjc" data-map="Red:已过期,Blue:临期,F:未到提醒日期或已忽略">状态检测提醒</th>
            <th data-col="fhjcrq" data-sort>防护检测日期</th>
            <th data-col="fhpjjgtxt" data-sort>防护检测结果</th>
            <th data-col="fhjc" data-map="Red:已过期,Blue:临期,F:未到提醒日期或已忽略">防护检测提醒</th>
            <th data-col="shzt" data-sort data-map="1:待审核,2:已审核">状态</th>
            <th data-col="syjl" data-map="N:是,O:否">近期变更</th>
            <th data-col="rid" data-link="../erwm/{rid}.jpg" data-text="二维码">二维码</th>
        </tr></thead>
        <tbody></tbody>
    </table>
    <div class="pager"></div>
    <div class="msg"></div>
    <form class="edit" hidden>
        <label>设备编号 <input name="_sbbh" required /></label>
        <label>设备类别 <select name="_sblb1" data-dict="zdsblb_hand" required></select></label>
        <label>二级类别 <select name="_sblb2" data-dict="zdsblber_hand" data-parent="_sblb1" required></select></label>
        <label>类别说明 <input name="_sblbbz" /></label>
        <label>生产厂家 <input name="_sccj" /></label>
        <label>型号 <input name="_sbxh" /></label>
        <label>主要参数 <input name="_zycs" /></label>
        <label>所在场所 <input name="_szcs" /></label>
        <label>设备照片 <input name="_sbtp" id="sb_sbtp" /> <a href="uploadfiles.aspx?twindows=sb&amp;tpurl=sb_sbtp&amp;tpview=" target="_blank" rel="opener">上传</a></label>
        <br />
        <label>状态检测日期 <input name="_sbjcrq" type="date" required /></label>
        <label>状态检测结果 <select name="_sbpjjg" data-dict="zdjcjg_hand" required></select></label>
        <label>状态检测报告 <input name="_sbjcbg" id="sb_sbjcbg" /> <a href="uploadfiles.aspx?twindows=sb&amp;tpurl=sb_sbjcbg&amp;tpview=" target="_blank" rel="opener">上传</a></label>
        <label><input name="_ztsyhlqx" type="checkbox" value="1" /> 不提醒状态检测</label>
        <br />
        <label>防护检测日期 <input name="_fhjcrq" type="date" required /></label>
        <label>防护检测结果 <select name="_fhpjjg" data-dict="zdjcjg_hand" required></select></label>
        <label>防护检测报告 <input name="_fhjcbg" id="sb_fhjcbg" /> <a href="uploadfiles.aspx?twindows=sb&amp;tpurl=sb_fhjcbg&amp;tpview=" target="_blank" rel="opener">上传</a></label>
        <label><input name="_fhsyhlqx" type="checkbox" value="1" /> 不提醒防护检测</label>
        <button type="submit">保存</button>
    </form>
</div>
