<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.zd.zd_sblber" %>
<%@ Register TagPrefix="uc" TagName="zd" Src="zd.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>设备二级类别</h2>
    <uc:zd runat="server" Handler="zdsblber_hand" ParentHandler="zdsblb_hand" />
</asp:Content>
