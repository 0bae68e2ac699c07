<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.yljginfozlxm_hand" %>
