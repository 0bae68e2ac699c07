<%@ Page Language="C#" MasterPageFile="~/wzxx.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_ssdq" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>所属区</h2>
    <uc:zd runat="server" Handler="zdssdq_hand" ParentHandler="" />
</asp:Content>
