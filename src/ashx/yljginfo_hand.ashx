<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.yljginfo_hand" %>
