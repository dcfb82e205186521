<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_ChangeRegComp" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>更改代理公司</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>更改代理公司</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>业务员：</td><td><%= yewuname %></td></tr>
            <tr><td>现代理公司：</td><td><%= dailiname %></td></tr>
            <tr><td>著作权人：</td><td><%= compname %></td></tr>
            <tr><td>软件名称：</td><td><%= softname %> <%= vername %></td></tr>
            <tr><td>流水号：</td><td><%= sername %></td></tr>
            <tr><td>新代理公司：</td><td><asp:DropDownList ID="ddl_compinfo" runat="server"></asp:DropDownList>
                <asp:TextBox ID="txt_compid" runat="server" style="display:none"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="btn_ok" runat="server" Text="确定" OnClick="btn_ok_Click"
                OnClientClick="if (document.getElementById('ddl_compinfo').value == '') { alert('请选择代理公司！'); return false; }" />
            <asp:Button ID="btn_cannel" runat="server" Text="返回" OnClick="btn_cannel_Click" /></p>
    </form>
</body>
</html>
