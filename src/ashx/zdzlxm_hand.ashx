<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zdzlxm_hand" %>
