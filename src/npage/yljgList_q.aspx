<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.yljgList_q" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="SearchForm" runat="server">
        <asp:Button ID="expButton" runat="server" Text="导出Excel" OnClick="expButton_Click" />
    </form>
</asp:Content>
