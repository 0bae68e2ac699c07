<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_sblb" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>设备类别</h2>
    <uc:zd runat="server" Handler="zdsblb_hand" ParentHandler="" />
</asp:Content>
