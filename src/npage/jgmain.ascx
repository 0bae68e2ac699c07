<%@ Control Language="C#" %>
<script runat="server">
    bool edit = true;
    /// <summary>是否可设置诊疗项目</summary>
    public bool Edit { get { return edit; } set { edit = value; } }
    protected string Jgdm { get { return HttpUtility.UrlEncode(Convert.ToString(Session["jginfo_main"])); } }
</script>
<div class="detail" data-handler="yljginfo_hand" data-query="pk=<%= Jgdm %>">
    <h2 data-col="jgmc"></h2>
    <p>区：<span data-col="ssdqmc"></span>　单位类别：<span data-col="dwlbmc"></span>　单位级别：<span data-col="dwjbmc"></span></p>
    <p>法定代表人：<span data-col="frdb"></span>　详细地址：<span data-col="xxdz"></span>　专管员：<span data-col="zgry"></span>　电话：<span data-col="telno"></span>　手机：<span data-col="phoneno"></span></p>
    <p>诊疗项目：<span data-col="zlxmtxt"></span></p>
    <p>设备数 <b data-col="sbcount"></b>；状态检测有效 <b data-col="sbjycount"></b>，过期 <b data-col="gqztcount"></b>，临期 <b data-col="ljjycount"></b>；
       防护检测有效 <b data-col="fhjycount"></b>，过期 <b data-col="gqfhcount"></b>，临期 <b data-col="ljfhcount"></b></p>
</div>
<div class="grid" data-handler="yljginfozlxm_hand" data-pk="zdbh" data-checked="bz" data-limit="1000" data-query="jgdm=<%= Jgdm %>">
    <h3>诊疗项目</h3>
    <table>
        <thead><tr><th></th><th data-col="sjbh">诊疗项目</th><th data-col="zdmc">二级项目</th></tr></thead>
        <tbody></tbody>
    </table>
    <% if (edit) { %><button type="button" data-act="ins">保存诊疗项目</button><% } %>
    <div class="msg"></div>
</div>
<div class="grid" data-handler="ylsbinfo_hand" data-query="yljg=<%= Jgdm %>">
    <h3>放射诊疗设备</h3>
    <table>
        <thead><tr><th></th>
            <th data-col="sbbh" data-sort data-link="sbinfo_main.aspx?rid={rid}">设备编号</th>
            <th data-col="sblb2">设备类别</th>
            <th data-col="sbxh">型号</th>
            <th data-col="sbjcrq" data-sort>状态检测日期</th>
            <th data-col="sbpjjgtxt">状态检测结果</th>
            <th data-col="fhjcrq" data-sort>防护检测日期</th>
            <th data-col="fhpjjgtxt">防护检测结果</th>
            <th data-col="sbjc" data-map="Red:已过期,Blue:临期,F:未到提醒日期或已忽略">状态检测提醒</th>
            <th data-col="fhjc" data-map="Red:已过期,Blue:临期,F:未到提醒日期或已忽略">防护检测提醒</th>
        </tr></thead>
        <tbody></tbody>
    </table>
    <div class="pager"></div>
</div>
