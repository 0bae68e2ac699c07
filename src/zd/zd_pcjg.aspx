<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_pcjg" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>评测结果</h2>
    <uc:zd runat="server" Handler="zdpcjg_hand" ParentHandler="" />
</asp:Content>
