<%@ Page Language="C#" AutoEventWireup="true" Inherits="express_addexpuser" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>快递收件人</title>
    <script type="text/javascript">
        function checktxt() {
            var need = [["txt_devname", "请输入收件人姓名！"], ["txt_devaddress", "请输入收件地址！"], ["txt_devphone", "请输入手机号码！"]];
            for (var i = 0; i < need.length; i++) {
                if (document.getElementById(need[i][0]).value.replace(/\s/g, "") == "") { alert(need[i][1]); return false; }
            }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= recid == "" ? "添加" : "修改" %>快递收件人</h3>
        <p>客户公司：<%= HttpUtility.HtmlEncode(compname) %></p>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>收件人：</td><td><asp:TextBox ID="txt_devname" runat="server"></asp:TextBox></td></tr>
            <tr><td>收件人类型：</td><td><asp:DropDownList ID="ddl_exnametype" runat="server">
                <asp:ListItem Value="1">联系人</asp:ListItem><asp:ListItem Value="2">负责人</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>收件地址：</td><td><asp:TextBox ID="txt_devaddress" runat="server" Width="360"></asp:TextBox></td></tr>
            <tr><td>地址类型：</td><td><asp:DropDownList ID="ddl_addflag" runat="server">
                <asp:ListItem Value="1">公司地址</asp:ListItem><asp:ListItem Value="2">其他地址</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>地址级别：</td><td><asp:DropDownList ID="ddl_addflag0" runat="server">
                <asp:ListItem Value="1">默认地址</asp:ListItem><asp:ListItem Value="2">备用地址</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="txt_devphone" runat="server"></asp:TextBox></td></tr>
            <tr><td>电话：</td><td><asp:TextBox ID="txt_devtel" runat="server"></asp:TextBox></td></tr>
            <tr><td>邮箱：</td><td><asp:TextBox ID="txt_email" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="返回收件人列表" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
