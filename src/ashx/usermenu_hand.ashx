<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.usermenu_hand" %>
