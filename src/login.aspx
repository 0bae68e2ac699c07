<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.login" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>放射诊疗设备管理系统 - 登录</title>
    <link rel="stylesheet" href="css/site.css" />
</head>
<body class="login">
    <div class="loginbox">
        <h1>放射诊疗设备管理系统</h1>
        <div id="errinfo" runat="server" class="err"><span id="errinfotxt" runat="server"></span></div>
        <form method="post" action="mainpage.aspx">
            <input type="hidden" name="rURL" value="login.aspx" />
            <p><label>用户名 <input type="text" name="userno" /></label></p>
            <p><label>密　码 <input type="password" name="userpass" /></label></p>
            <p><input type="submit" value="登录" /></p>
        </form>
    </div>
</body>
</html>
