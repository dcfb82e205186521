<%@ Page Language="C#" AutoEventWireup="true" Inherits="express_ceshiaspx" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>测试页</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>测试页：编号 <%= id %></p>
    </form>
</body>
</html>
