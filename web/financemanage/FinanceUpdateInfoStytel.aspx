<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceUpdateInfoStytel" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>更新信息状态</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>更新信息状态</h3>
        <p>暂无内容。</p>
    </form>
</body>
</html>
