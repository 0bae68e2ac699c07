<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.ylsb_count" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>放射诊疗设备汇总表</h2>
    <form id="count" onsubmit="return false">
        <p>区：<span data-dict="zdssdq_hand" data-name="ssdq"></span></p>
        <button type="button" onclick="grid.call('infoSearch_h', grid.fields(this.form, { mode: 'sbc', ssdq: '' }), function (data) { document.getElementById('table').innerHTML = data.msg; })">统计</button>
    </form>
    <div id="table"></div>
    <form id="SearchForm" runat="server">
        <asp:Button ID="expButton" runat="server" Text="导出Excel" OnClick="expButton_Click" />
    </form>
</asp:Content>
