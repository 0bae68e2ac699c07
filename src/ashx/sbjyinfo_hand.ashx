<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.sbjyinfo_hand" %>
