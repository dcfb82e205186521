<%@ Page Language="C#" AutoEventWireup="true" Inherits="express_ExperssReginfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>快递单</title>
    <style type="text/css">@media print { .noprint { display: none; } }</style>
</head>
<body>
    <form id="form1" runat="server">
        <h3>快递单（收件人）</h3>
        <table border="1" cellspacing="0" cellpadding="5">
            <tr><td>单位名称：</td><td><%= HttpUtility.HtmlEncode(compname) %></td></tr>
            <tr><td>收件人：</td><td><%= HttpUtility.HtmlEncode(username) %></td></tr>
            <tr><td>手机：</td><td><%= HttpUtility.HtmlEncode(phone) %></td></tr>
            <tr><td>电话：</td><td><%= HttpUtility.HtmlEncode(tel) %></td></tr>
            <tr><td>地址：</td><td><%= HttpUtility.HtmlEncode(address) %></td></tr>
            <tr><td>邮箱：</td><td><%= HttpUtility.HtmlEncode(email) %></td></tr>
        </table>
        <p class="noprint"><asp:Button ID="Button1" runat="server" Text="打印" OnClick="Button1_Click" OnClientClick="window.print(); return false;" />
            <asp:Button ID="Button2" runat="server" Text="关闭" OnClick="Button2_Click" OnClientClick="window.close(); return false;" /></p>
    </form>
</body>
</html>
