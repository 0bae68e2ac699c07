<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_jcjg" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>评价结果</h2>
    <uc:zd runat="server" Handler="zdjcjg_hand" ParentHandler="" />
</asp:Content>
