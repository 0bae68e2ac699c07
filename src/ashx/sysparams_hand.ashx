<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.sysparams_hand" %>
