<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.yljgList_s" %>
<%@ Register TagPrefix="uc" TagName="yljg" Src="yljg.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>放射诊疗机构</h2>
    <uc:yljg runat="server" />
    <form id="SearchForm" runat="server">
        <asp:Button ID="expButton" runat="server" Text="导出Excel" OnClick="expButton_Click" />
    </form>
</asp:Content>
