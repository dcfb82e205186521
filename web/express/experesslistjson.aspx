<%@ Page Language="C#" AutoEventWireup="true" Inherits="express_experesslistjson" %>
