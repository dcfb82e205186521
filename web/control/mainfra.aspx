<%@ Page Language="C#" AutoEventWireup="true" Inherits="control_mainfra" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>首页</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>今日录入的登记</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>序号</th><th>流水号</th><th>软件名称</th><th>著作权人</th><th>录入时间</th><th>业务员</th></tr>
            <asp:Repeater ID="rep_soft" runat="server" OnItemDataBound="rep_soft_ItemDataBound">
                <ItemTemplate>
                    <tr><td><asp:Label ID="no" runat="server"></asp:Label></td><td><%# Eval("ES_Reginfo_SerialNum") %></td><td><%# Eval("ES_Reginfo_SoftName") %></td>
                        <td><%# Eval("ES_Reginfo_CompName") %></td><td><%# Eval("ES_Reginfo_EnteringDate") %></td><td><%# Eval("ManageUser_ChinaName") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <h3>我今天登记的项目</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>序号</th><th>项目名称</th></tr>
            <asp:Repeater ID="rep_noget" runat="server" OnItemDataBound="rep_noget_ItemDataBound">
                <ItemTemplate>
                    <tr><td><asp:Label ID="no_2" runat="server"></asp:Label></td><td><%# Eval("ES_Reginfo_SoftName") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
