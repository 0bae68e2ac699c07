<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.wx.veiwfilelist" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>检测报告</title><script src="../js/grid.js"></script></head>
<body>
    <form id="form1" runat="server"><ul id="files"></ul></form>
    <script>
        var rid = '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(ViewState["rid"])) %>', bg = '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(ViewState["bg"])) %>';
        /* zt 状态检测报告、fh 防护检测报告、其它为设备照片 */
        grid.call('weixin', { mode: 'inf', pk: rid }, function (data) {
            var row = (data.rows || [])[0] || {};
            (row['JSON_' + (bg === 'zt' ? 'sbjcbg' : bg === 'fh' ? 'fhjcbg' : 'sbtp')] || '').split(',').forEach(function (p) {
                if (!p) return;
                var li = document.createElement('li'), a = document.createElement('a');
                a.href = 'viewFiles.aspx?tpath=' + encodeURIComponent(p);
                a.textContent = p.substring(p.lastIndexOf('/') + 1);
                li.appendChild(a);
                document.getElementById('files').appendChild(li);
            });
        });
    </script>
</body>
</html>
