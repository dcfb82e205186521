<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceSelectInfoListJosn" %>
