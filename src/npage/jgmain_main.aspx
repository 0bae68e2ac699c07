<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.jgmain_main" %>
<%@ Register TagPrefix="uc" TagName="jgmain" Src="jgmain.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:jgmain runat="server" />
</asp:Content>
