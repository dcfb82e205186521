<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_newsendjosn" %>
