<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.npage.uploadfiles" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>上传文件</title><script src="../js/grid.js"></script></head>
<body>
    <input type="file" id="file" /> <button type="button" onclick="send()">上传</button>
    <p id="path"></p>
    <script>
        /* 上传后把路径交回打开本页的窗口：tpurl 为输入框 id，tpview 为预览图 id */
        var tpurl = '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(ViewState["tpurl"])) %>', tpview = '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(ViewState["tpview"])) %>';
        function send() {
            grid.upload(document.getElementById('file'), function (path) {
                document.getElementById('path').textContent = path;
                var w = window.opener;
                if (!w || !path) return;
                if (tpurl && w.document.getElementById(tpurl)) w.document.getElementById(tpurl).value = path;
                if (tpview && w.document.getElementById(tpview)) w.document.getElementById(tpview).src = path;
                window.close();
            });
        }
    </script>
</body>
</html>
