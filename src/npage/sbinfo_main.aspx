<%@ Page Language="C#" MasterPageFile="~/YwPage.Master" AutoEventWireup="true" Inherits="DRAVIDEX.npage.sbinfo_main" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="SearchForm" runat="server"></form>
    <div class="detail" data-handler="ylsbinfo_hand" data-query="pk=<%= HttpUtility.UrlEncode(Request.QueryString["rid"]) %>">
        <h2>设备 <span data-col="sbbh"></span></h2>
        <p>生产厂家：<span data-col="sccj"></span>　型号：<span data-col="sbxh"></span>　主要参数：<span data-col="zycs"></span>　所在场所：<span data-col="szcs"></span></p>
        <p>状态检测：<span data-col="sbjcrq"></span> <span data-col="sbpjjgtxt"></span>，有效期至 <span data-col="sbjcyxrq"></span>，
            <a data-col="rid" data-href="veiwfilelist.aspx?rid={rid}&amp;bg=zt">报告</a></p>
        <p>防护检测：<span data-col="fhjcrq"></span> <span data-col="fhpjjgtxt"></span>，有效期至 <span data-col="fhjcyxrq"></span>，
            <a data-col="rid" data-href="veiwfilelist.aspx?rid={rid}&amp;bg=fh">报告</a></p>
        <p><a data-col="rid" data-href="veiwfilelist.aspx?rid={rid}&amp;bg=tp">设备照片</a></p>
        <p><img data-col="rid" data-prefix="../erwm/" data-suffix=".jpg" alt="二维码" /></p>
    </div>
</asp:Content>
