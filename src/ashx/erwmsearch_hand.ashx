<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.erwmsearch_hand" %>
