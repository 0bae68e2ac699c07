<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.ylsbList_view" %>
<%@ Register TagPrefix="uc" TagName="ylsb" Src="ylsb.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>放射诊疗设备</h2>
    <uc:ylsb runat="server" Edit="false" />
    <form id="SearchForm" runat="server">
        <asp:Button ID="expButton" runat="server" Text="导出Excel" OnClick="expButton_Click" />
    </form>
</asp:Content>
