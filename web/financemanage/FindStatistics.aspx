<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FindStatistics" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>综合统计</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>综合统计</h3>
        <p><asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddl_Month" runat="server"><asp:ListItem Value="1">登记统计</asp:ListItem><asp:ListItem Value="2">数量统计</asp:ListItem></asp:DropDownList>
            <asp:Button ID="Button1" runat="server" Text="统计" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
