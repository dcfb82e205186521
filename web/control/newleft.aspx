<%@ Page Language="C#" AutoEventWireup="true" Inherits="control_newleft" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>菜单</title>
</head>
<body>
    <p>欢迎您，<%= cname %></p>
    <asp:Repeater ID="LeftMenu" runat="server" OnItemDataBound="LeftMenu_ItemDataBound">
        <ItemTemplate>
            <div class="menu">
                <h4><%# Eval("Module_Name") %></h4>
                <ul>
                    <asp:Repeater ID="LeftMenu_Sub" runat="server">
                        <ItemTemplate>
                            <li><a href="<%# Eval("Module_Directory") %>" target="main"><%# Eval("Module_Name") %></a></li>
                        </ItemTemplate>
                    </asp:Repeater>
                </ul>
            </div>
        </ItemTemplate>
    </asp:Repeater>
</body>
</html>
