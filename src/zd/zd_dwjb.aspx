<%@ Page Language="C#" MasterPageFile="~/wzxx.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_dwjb" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>单位级别</h2>
    <uc:zd runat="server" Handler="zddwjb_hand" ParentHandler="" />
</asp:Content>
