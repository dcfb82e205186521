<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_CompactListJosn" %>
