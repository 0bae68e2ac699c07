<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.wx.viewFiles" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>查看文件</title></head>
<body>
    <form id="form1" runat="server">
    <% string tpath = Convert.ToString(ViewState["tpath"]); %>
    <% if (Convert.ToString(ViewState["erwm"]) == "T" || System.Text.RegularExpressions.Regex.IsMatch(tpath, @"\.(jpe?g|png|gif|bmp)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) { %>
        <img src="<%= HttpUtility.HtmlAttributeEncode(tpath) %>" alt="" style="max-width:100%" />
    <% } else { %>
        <iframe src="<%= HttpUtility.HtmlAttributeEncode(tpath) %>" style="width:100%; height:90vh"></iframe>
    <% } %>
    </form>
</body>
</html>
