<%@ Page Language="C#" AutoEventWireup="true" Inherits="getinfo_getsoftinfojson" %>
