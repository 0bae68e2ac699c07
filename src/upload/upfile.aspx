<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.upload.upfile" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>上传文件</title><script src="../js/grid.js"></script></head>
<body>
    <form id="form1" runat="server">
        <input type="file" id="file" /> <button type="button" onclick="grid.upload(document.getElementById('file'), function (p) { document.getElementById('path').textContent = p; })">上传</button>
        <p id="path"></p>
    </form>
</body>
</html>
