<%@ Control Language="C#" %>
<script runat="server">
    bool region = true;
    /// <summary>是否按区筛选（区级用户由会话限定，不显示）</summary>
    public bool Region { get { return region; } set { region = value; } }
</script>
<div class="grid" data-handler="userinfo_hand" data-pk="userno">
    <form class="search">
        <label>关键字 <input name="so_keywords" /></label>
        <label>用户类型 <select name="usertype"><option value=""></option><option value="1">市级管理员</option><option value="2">区级管理员</option><option value="3">机构管理员</option></select></label>
        <% if (region) { %><label>区 <select name="ssdq" data-dict="zdssdq_hand"></select></label><% } %>
        <button type="submit">查询</button>
    </form>
    <div class="tools">
        <button type="button" data-act="add">新增</button>
        <button type="button" data-act="edit">修改</button>
        <button type="button" data-act="del" data-confirm="确定删除所选用户？">删除</button>
        <button type="button" data-act="repass" data-confirm="密码将重置为 111111，确定？">重置密码</button>
        <button type="button" data-act="open" data-target="#usermenu" data-param="userno">菜单权限</button>
    </div>
    <table>
        <thead><tr><th></th>
            <th data-col="userno" data-sort>用户号</th>
            <th data-col="username" data-sort>用户名</th>
            <th data-col="usertype" data-sort data-map="0:超级管理员,1:市级管理员,2:区级管理员,3:机构管理员">用户类型</th>
            <th data-col="ssdq" data-sort>区</th>
            <th data-col="ssjg">所在机构</th>
        </tr></thead>
        <tbody></tbody>
    </table>
    <div class="pager"></div>
    <form class="rename">
        <label>新用户名 <input name="_username" /></label> <button type="button" data-act="rename">改名</button>
    </form>
    <div class="msg"></div>
    <form class="edit" hidden>
        <label>用户名 <input name="_username" required /></label>
        <label>用户类型 <select name="_usertype" required><option value="1">市级管理员</option><option value="2">区级管理员</option><option value="3">机构管理员</option></select></label>
        <label>密码 <input name="_userpass" type="password" /></label>
        <label>区 <select name="_ssdq" data-dict="zdssdq_hand"></select></label>
        <label>所在机构（机构管理员） <input name="_ssjgmc" /></label>
        <button type="submit">保存</button>
    </form>
</div>
<div class="grid" id="usermenu" data-handler="usermenu_hand" data-pk="menuno" data-checked="menuico" data-limit="1000" data-lazy hidden>
    <h3>菜单权限</h3>
    <table>
        <thead><tr><th></th><th data-col="menuname">菜单</th><th data-col="urlpath">页面</th></tr></thead>
        <tbody></tbody>
    </table>
    <button type="button" data-act="ins">保存菜单权限</button>
    <div class="msg"></div>
</div>
