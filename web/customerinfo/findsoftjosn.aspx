<%@ Page Language="C#" AutoEventWireup="true" Inherits="customerinfo_findsoftjosn" %>
