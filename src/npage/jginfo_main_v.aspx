<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.jginfo_main_v" %>
<%@ Register TagPrefix="uc" TagName="jgmain" Src="jgmain.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:jgmain runat="server" Edit="false" />
</asp:Content>
