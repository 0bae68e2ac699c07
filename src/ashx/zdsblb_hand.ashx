<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.zdsblb_hand" %>
