<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.yljg_seach" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>医疗机构查询</h2>
    <div class="grid" data-handler="infoSearch_h" data-mode="jgs" data-pk="jgdm" data-query="ssdq=">
        <form class="search">
            <label>机构名称 <input name="jgmc" /></label>
            <label>状态 <select name="shzt"><option value=""></option><option value="1">待审核</option><option value="2">已审核</option></select></label>
            <p>区：<span data-dict="zdssdq_hand" data-name="ssdq"></span></p>
            <p>单位类别：<span data-dict="zddwlb_hand" data-name="dwlb"></span></p>
            <p>单位级别：<span data-dict="zddwjb_hand" data-name="dwjb"></span></p>
            <p>诊疗项目：<span data-dict="zdzlxm_hand" data-name="zlxm"></span></p>
            <p>二级项目：<span data-dict="zdzlxmer_hand" data-name="zlxmer"></span></p>
            <button type="submit">查询</button>
        </form>
        <table>
            <thead><tr><th></th>
                <th data-col="jgmc" data-sort data-link="jgmain_main.aspx?_jgdm={jgdm}">机构名称</th>
                <th data-col="ssdq" data-sort>区</th>
                <th data-col="dwlb" data-sort>单位类别</th>
                <th data-col="dwjb" data-sort>单位级别</th>
                <th data-col="zlxmtxt">诊疗项目</th>
                <th data-col="sbcount">设备数</th>
                <th data-col="sbjycount">状态检测有效</th>
                <th data-col="fhjycount">防护检测有效</th>
            </tr></thead>
            <tbody></tbody>
        </table>
        <div class="pager"></div>
    </div>
    <form id="SearchForm" runat="server">
        <asp:Button ID="expButton" runat="server" Text="导出Excel" OnClick="expButton_Click" />
    </form>
</asp:Content>
