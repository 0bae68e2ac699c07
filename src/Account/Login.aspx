<%@ Page Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" Inherits="DRAVIDEX.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>登录</h2>
    <p>请在 <a href="../login.aspx">登录页</a> 登录。没有帐户？<asp:HyperLink ID="RegisterHyperLink" runat="server" EnableViewState="false">注册</asp:HyperLink></p>
</asp:Content>
