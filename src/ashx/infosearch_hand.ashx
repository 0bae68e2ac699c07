<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.infosearch_hand" %>
