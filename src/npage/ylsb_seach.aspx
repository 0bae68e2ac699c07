<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.ylsb_seach" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>放射诊疗设备查询</h2>
    <div class="grid" data-handler="infoSearch_h" data-mode="sbs" data-query="ssdq=&amp;jgdm=<%= HttpUtility.UrlEncode(Convert.ToString(Session["jginfo_main"])) %>">
        <form class="search">
            <label>机构名称 <input name="jgmc" /></label>
            <label>状态 <select name="shzt"><option value=""></option><option value="1">待审核</option><option value="2">已审核</option></select></label>
            <p>区：<span data-dict="zdssdq_hand" data-name="ssdq"></span></p>
            <p>单位类别：<span data-dict="zddwlb_hand" data-name="dwlb"></span></p>
            <p>单位级别：<span data-dict="zddwjb_hand" data-name="dwjb"></span></p>
            <p>诊疗项目：<span data-dict="zdzlxm_hand" data-name="zlxm"></span></p>
            <p>设备类别：<span data-dict="zdsblb_hand" data-name="sblb1"></span></p>
            <p>二级类别：<span data-dict="zdsblber_hand" data-name="sblb2"></span></p>
            <button type="submit">查询</button>
        </form>
        <table>
            <thead><tr><th></th>
                <th data-col="yljg">医疗机构</th>
                <th data-col="ssdq" data-sort>区</th>
                <th data-col="sbbh" data-sort data-link="sbinfo_main.aspx?rid={rid}">设备编号</th>
                <th data-col="sblb2">设备类别</th>
                <th data-col="sbxh">型号</th>
                <th data-col="sbjcrq" data-sort>状态检测日期</th>
                <th data-col="sbpjjgtxt">状态检测结果</th>
                <th data-col="fhjcrq" data-sort>防护检测日期</th>
                <th data-col="fhpjjgtxt">防护检测结果</th>
            </tr></thead>
            <tbody></tbody>
        </table>
        <div class="pager"></div>
    </div>
    <form id="SearchForm" runat="server">
        <asp:Button ID="expButton" runat="server" Text="导出Excel" OnClick="expButton_Click" />
    </form>
</asp:Content>
