<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_zlxm" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>诊疗项目</h2>
    <uc:zd runat="server" Handler="zdzlxm_hand" ParentHandler="" />
</asp:Content>
