<%@ Page Language="C#" AutoEventWireup="true" Inherits="getinfo_newsoft_newsoftjson" %>
