<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_stateselect" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记状态查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>登记状态查询</h3>
        <div id="load" runat="server">正在查询版权局登记状态……</div>
        <div id="f1" runat="server" visible="false">
            <div id="softinfo" runat="server" visible="false">流水号：<%=sernum %>　软件名称：<%=softname %>　著作权人：<%=compname %></div>
            <asp:Label ID="lbl_cont" runat="server" />
        </div>
        <p><a href="javascript:window.close()">关闭</a></p>
    </form>
</body>
</html>
