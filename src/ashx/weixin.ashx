<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.weixin_h" %>
