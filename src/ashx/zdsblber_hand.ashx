<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zdsblber_hand" %>
