<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zdjcjg_hand" %>
