<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zdzlxmer_hand" %>
