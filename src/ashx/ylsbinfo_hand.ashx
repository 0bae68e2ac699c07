<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.ylsbinfo_hand" %>
