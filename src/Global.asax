<%@ Application Inherits="DRAVIDEX.Global" Language="C#" %>
