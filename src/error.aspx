<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.error" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>出错了</title></head>
<body>
    <form id="form1" runat="server">
        <h2>系统出错，请稍后再试。</h2>
        <p><a href="login.aspx">返回登录</a></p>
    </form>
</body>
</html>
