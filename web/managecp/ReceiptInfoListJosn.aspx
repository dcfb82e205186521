<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ReceiptInfoListJosn" %>
