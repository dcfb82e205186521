<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddTrademarkInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>商标状态查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>商标状态查询</h3>
        <h4>商标信息</h4>
        <asp:Label ID="Label1" runat="server" />
        <h4>商标流程</h4>
        <asp:Label ID="Label2" runat="server" />
    </form>
</body>
</html>
