<%@ Page Language="C#" AutoEventWireup="true" Inherits="ceshi" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>数据维护</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>客户排序号已按编号重排。</p>
        <asp:Button ID="Button1" runat="server" Text="更新付款日期" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="测试提交" OnClick="Button2_Click" />
        <p><asp:Label ID="Label1" runat="server"></asp:Label></p>
    </form>
</body>
</html>
