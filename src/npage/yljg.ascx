<%@ Control Language="C#" %>
<script runat="server">
    /// <summary>附加到 qry 的条件，如 ifxtts=Yes</summary>
    public string Query { get; set; }
    /// <summary>是否可新增、修改、审核、删除</summary>
    bool edit = true;
    public bool Edit { get { return edit; } set { edit = value; } }
    /// <summary>是否按区筛选（区级用户由会话限定，不显示）</summary>
    bool region = true;
    public bool Region { get { return region; } set { region = value; } }
</script>
<div class="grid" data-handler="yljginfo_hand" data-pk="jgdm" data-query="<%= Query %>">
    <form class="search">
        <label>机构名称 <input name="jgmc" /></label>
        <% if (region) { %><label>区 <select name="ssdq" data-dict="zdssdq_hand"></select></label><% } %>
        <label>单位类别 <select name="dwlb" data-dict="zddwlb_hand"></select></label>
        <label>单位级别 <select name="dwjb" data-dict="zddwjb_hand"></select></label>
        <label>状态 <select name="shzt"><option value=""></option><option value="1">待审核</option><option value="2">已审核</option></select></label>
        <label>诊疗项目 <select name="zlxm" data-dict="zdzlxm_hand"></select></label>
        <label>二级项目 <select name="zlxmer" data-dict="zdzlxmer_hand" data-parent="zlxm"></select></label>
        <button type="submit">查询</button>
    </form>
    <% if (edit) { %>
    <div class="tools">
        <button type="button" data-act="add">新增</button>
        <button type="button" data-act="edit">修改</button>
        <button type="button" data-act="che">审核</button>
        <button type="button" data-act="del" data-confirm="删除机构将同时删除其设备和用户，确定删除？">删除</button>
    </div>
    <% } %>
    <table>
        <thead><tr><th></th>
            <th data-col="jgmc" data-sort data-link="jgmain_main.aspx?_jgdm={jgdm}">机构名称</th>
            <th data-col="ssdq" data-sort>区</th>
            <th data-col="dwlb" data-sort>单位类别</th>
            <th data-col="dwjb" data-sort>单位级别</th>
            <th data-col="zlxmtxt" data-sort>诊疗项目</th>
            <th data-col="shzt" data-sort data-map="1:待审核,2:已审核">状态</th>
            <th data-col="sbcount">设备数</th>
            <th data-col="sbjycount">状态检测有效</th>
            <th data-col="fhjycount">防护检测有效</th>
            <th data-col="syjl" data-map="N:是,O:否">近期变更</th>
        </tr></thead>
        <tbody></tbody>
    </table>
    <div class="pager"></div>
    <div class="msg"></div>
    <form class="edit" hidden>
        <label>机构名称 <input name="_jgmc" required /></label>
        <label>区 <select name="_ssdq" data-dict="zdssdq_hand" required></select></label>
        <label>单位类别 <select name="_dwlb" data-dict="zddwlb_hand" required></select></label>
        <label>单位级别 <select name="_dwjb" data-dict="zddwjb_hand" required></select></label>
        <label>法定代表人 <input name="_frdb" /></label>
        <label>详细地址 <input name="_xxdz" /></label>
        <label>专管员 <input name="_zgry" /></label>
        <label>工作电话 <input name="_telno" /></label>
        <label>手机 <input name="_phoneno" /></label>
        <label>放射诊疗许可证 <input name="_xkzzp" id="jg_xkzzp" />
            <a href="uploadfiles.aspx?twindows=jg&amp;tpurl=jg_xkzzp&amp;tpview=" target="_blank" rel="opener">上传</a></label>
        <button type="submit">保存</button>
    </form>
</div>
