<%@ WebHandler Language="C#" Class="DRAVIDEX.ashx.uploadfile" %>
