<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zddwjb_hand" %>
