<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zdpcjg_hand" %>
