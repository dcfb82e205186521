<%@ Page Language="C#" AutoEventWireup="true" Inherits="manageuser_ViewUserName" %>
