<%@ Page Language="C#" AutoEventWireup="true" Inherits="rolemanage_RolePermissionEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>分配角色权限</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>分配角色权限：<asp:Label ID="RoleName_Txt" runat="server"></asp:Label></h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><th>模块</th><th>栏目</th><th>访问(2)</th><th>权限(4)</th><th>权限(8)</th><th>权限(16)</th><th>权限(32)</th><th>权限(64)</th><th>权限(128)</th><th>权限(256)</th></tr>
            <asp:Repeater ID="Module_Main" runat="server" OnItemDataBound="Module_Main_ItemDataBound">
                <ItemTemplate>
                    <tr><td colspan="10"><b><%# Eval("Module_Name") %></b>（<%# Eval("Module_PageCode") %>）</td></tr>
                    <asp:Repeater ID="Module_Sub" runat="server" OnItemDataBound="Module_Sub_ItemDataBound">
                        <ItemTemplate>
                            <tr><td></td><td><%# Eval("Module_Name") %>（<%# Eval("Module_PageCode") %>）</td>
                                <td><asp:Label ID="Lab2_Txt" runat="server"></asp:Label></td><td><asp:Label ID="Lab4_Txt" runat="server"></asp:Label></td>
                                <td><asp:Label ID="Lab8_Txt" runat="server"></asp:Label></td><td><asp:Label ID="Lab16_Txt" runat="server"></asp:Label></td>
                                <td><asp:Label ID="Lab32_Txt" runat="server"></asp:Label></td><td><asp:Label ID="Lab64_Txt" runat="server"></asp:Label></td>
                                <td><asp:Label ID="Lab128_Txt" runat="server"></asp:Label></td><td><asp:Label ID="Lab256_Txt" runat="server"></asp:Label></td></tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="保存权限" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="返回角色列表" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
