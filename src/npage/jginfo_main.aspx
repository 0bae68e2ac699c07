<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.jgmain_main" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
