<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zdssdq_hand" %>
