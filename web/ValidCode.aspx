<%@ Page Language="C#" AutoEventWireup="true" Inherits="ValidCode" %>
