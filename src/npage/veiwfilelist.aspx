<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.npage.veiwfilelist" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>文件列表</title><script src="../js/grid.js"></script></head>
<body>
    <form id="form1" runat="server"><ul id="files"></ul></form>
    <script>
        var rid = '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(ViewState["rid"])) %>', bg = '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(ViewState["bg"])) %>';
        /* 照片由 pic 直接返回路径；检测报告取 inf 的 sbjcbg / fhjcbg */
        grid.call('ylsbinfo_hand', bg === 'zt' || bg === 'fh' ? { mode: 'inf', pk: rid } : { mode: 'pic', pk: rid }, function (data) {
            var paths = data.rows ? data.rows[0]['JSON_' + (bg === 'zt' ? 'sbjcbg' : 'fhjcbg')] : data.msg;
            (paths || '').split(',').forEach(function (p) {
                if (!p) return;
                var li = document.createElement('li'), a = document.createElement('a');
                a.href = 'viewFiles.aspx?tpath=' + encodeURIComponent(p) + '&bg=' + bg;
                a.textContent = p.substring(p.lastIndexOf('/') + 1);
                li.appendChild(a);
                document.getElementById('files').appendChild(li);
            });
        });
    </script>
</body>
</html>
