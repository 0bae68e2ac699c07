<%@ Page Language="C#" MasterPageFile="~/wzxx.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_zlxmer" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>诊疗二级项目</h2>
    <uc:zd runat="server" Handler="zdzlxmer_hand" ParentHandler="zdzlxm_hand" Mode="plqry" />
</asp:Content>
