<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_GetAllInfoJosn" %>
