<%@ Page Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="DRAVIDEX.Account.ChangePassword" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>更改密码</h2>
    <p>请在 <a href="../editpass.aspx">修改密码</a> 页更改密码。</p>
</asp:Content>
