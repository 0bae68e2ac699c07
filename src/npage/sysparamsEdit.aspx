<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.sysparamsEdit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>系统参数</h2>
    <form id="params" onsubmit="return false">
        <p><label>临期提醒天数 <input name="_lqtx" type="number" /></label> <button type="button" onclick="save('lqtx')">保存</button></p>
        <p><label>过期提醒天数 <input name="_gqtx" type="number" /></label> <button type="button" onclick="save('gqtx')">保存</button></p>
        <p><label>数据修改提醒天数 <input name="_sjxgtx" type="number" /></label> <button type="button" onclick="save('sjxgtx')">保存</button></p>
        <p><label>是否允许 SA <input name="_sfyxsa" type="number" /></label> <button type="button" onclick="save('sfyxsa')">保存</button></p>
    </form>
    <p class="msg" id="msg"></p>
    <script>
        var form = document.getElementById('params');
        grid.call('sysparams_hand', { mode: 'inf', pk: 1 }, function (data) {
            var row = data.rows[0];
            ['lqtx', 'gqtx', 'sjxgtx', 'sfyxsa'].forEach(function (k) { form.elements['_' + k].value = row['JSON_' + k]; });
        });
        function save(flag) {
            var params = { mode: 'upd', pk: 1, modeflag: flag };
            params['_' + flag] = form.elements['_' + flag].value;
            grid.call('sysparams_hand', params, function (data) { document.getElementById('msg').textContent = data.msg; });
        }
    </script>
</asp:Content>
