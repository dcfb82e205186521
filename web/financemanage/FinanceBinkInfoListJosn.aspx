<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceBinkInfoListJosn" %>
