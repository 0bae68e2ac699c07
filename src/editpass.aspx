<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="DRAVIDEX.editpass" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>修改密码</h2>
    <form id="pass" onsubmit="return false">
        <input type="hidden" name="pk" value="<%= HttpUtility.HtmlAttributeEncode(Convert.ToString(Session["userno"])) %>" />
        <label>原密码 <input name="_ymm" type="password" /></label>
        <label>新密码 <input name="_xmm" type="password" /></label>
        <button type="button" onclick="grid.call('userinfo_hand', grid.fields(this.form, { mode: 'editpass' }, true), function (data) { document.getElementById('msg').textContent = data.msg; })">保存</button>
    </form>
    <p class="msg" id="msg"></p>
</asp:Content>
