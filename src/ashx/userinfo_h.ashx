<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.userinfo_h" %>
