<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="DRAVIDEX.index1" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>放射诊疗设备管理系统</h2>
    <p><a href="login.aspx">登录</a></p>
</asp:Content>
