<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.erwm.erwmpic" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>设备二维码</title></head>
<body>
    <form id="form1" runat="server">
        <% if (!String.IsNullOrEmpty(Request.QueryString["rid"])) { %>
        <img src="<%= HttpUtility.UrlEncode(Request.QueryString["rid"]) %>.jpg" alt="二维码" />
        <% } %>
    </form>
</body>
</html>
