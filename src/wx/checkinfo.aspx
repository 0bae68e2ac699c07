<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.wx.checkinfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1" />
    <title>放射诊疗设备信息</title>
    <link rel="stylesheet" href="~/css/site.css" />
    <script src="../js/grid.js"></script>
</head>
<body class="main">
    <% DRAVIDEX.ashx.Model.ylsbinfo sb = new DRAVIDEX.ashx.BLL.ylsbinfo_BLL().GetModel(Convert.ToString(Request.QueryString["rid"])); %>
    <div class="detail" data-handler="weixin" data-query="pk=<%= HttpUtility.UrlEncode(sb._rid) %>">
        <h3>放射诊疗设备</h3>
        <p>设备编号：<span data-col="sbbh"></span></p>
        <p>设备类别：<span data-col="sblb2"></span>　型号：<span data-col="sbxh"></span></p>
        <p>所在场所：<span data-col="szcs"></span></p>
        <p>状态检测：<span data-col="sbjcrq"></span> <span data-col="sbpjjgtxt"></span>，有效期至 <span data-col="sbjcyxrq"></span>
            <a data-col="rid" data-href="veiwfilelist.aspx?rid={rid}&amp;bg=zt">报告</a></p>
        <p>防护检测：<span data-col="fhjcrq"></span> <span data-col="fhpjjgtxt"></span>，有效期至 <span data-col="fhjcyxrq"></span>
            <a data-col="rid" data-href="veiwfilelist.aspx?rid={rid}&amp;bg=fh">报告</a></p>
        <p><a data-col="rid" data-href="veiwfilelist.aspx?rid={rid}&amp;bg=tp">设备照片</a>
           <a data-col="sblbbz" data-href="viewFiles.aspx?tpath={sblbbz}">放射诊疗许可证</a></p>
    </div>
    <div class="detail" data-handler="weixin" data-mode="jginf" data-query="pk=<%= HttpUtility.UrlEncode(sb._yljg) %>">
        <h3 data-col="jgmc"></h3>
        <p>区：<span data-col="ssdqmc"></span>　单位类别：<span data-col="dwlbmc"></span>　单位级别：<span data-col="dwjbmc"></span></p>
        <p>地址：<span data-col="xxdz"></span>　电话：<span data-col="telno"></span></p>
        <p>设备 <b data-col="sbcount"></b> 台，状态检测有效 <b data-col="sbjycount"></b>，防护检测有效 <b data-col="fhjycount"></b></p>
    </div>
</body>
</html>
