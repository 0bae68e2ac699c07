<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.infoSearch_h" %>
