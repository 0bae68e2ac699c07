<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="DRAVIDEX.About" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>关于</h2>
    <p><a href="login.aspx">登录</a></p>
</asp:Content>
