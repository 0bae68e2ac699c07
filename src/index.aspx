<%@ Page Language="C#" AutoEventWireup="true" Inherits="DRAVIDEX.index" %>
