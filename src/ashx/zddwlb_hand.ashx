<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zddwlb_hand" %>
