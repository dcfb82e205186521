<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_setmailinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>发件邮箱设置</title>
    <script type="text/javascript">
        function empty(id) { return document.getElementById(id).value.replace(/\s/g, "") == ""; }
        function check() {
            if (!/^[^@\s]+@[^@\s]+$/.test(document.getElementById("txt_mail").value.replace(/\s/g, ""))) { alert("请输入正确的邮箱地址！"); return false; }
            if (empty("txt_host")) { alert("请输入SMTP服务器！"); return false; }
            if (empty("txt_showname")) { alert("请输入显示名称！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>发件邮箱设置</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>邮箱地址：</td><td><input type="text" id="txt_mail" runat="server" /></td></tr>
            <tr><td>邮箱状态：</td><td><asp:DropDownList ID="ddl_type" runat="server">
                <asp:ListItem Value="1">正常使用</asp:ListItem><asp:ListItem Value="0">停用邮箱</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>SMTP服务器：</td><td><asp:TextBox ID="txt_host" runat="server"></asp:TextBox></td></tr>
            <tr><td>显示名称：</td><td><asp:TextBox ID="txt_showname" runat="server"></asp:TextBox></td></tr>
            <tr><td>登录账号：</td><td><asp:TextBox ID="txt_username" runat="server"></asp:TextBox></td></tr>
            <tr><td>登录密码：</td><td><asp:TextBox ID="txt_pwd" runat="server"></asp:TextBox></td></tr>
            <tr><td>公司名称：</td><td><asp:TextBox ID="txt_compname" runat="server"></asp:TextBox></td></tr>
            <tr><td>公司地址：</td><td><asp:TextBox ID="txt_address" runat="server"></asp:TextBox></td></tr>
            <tr><td>联系人：</td><td><asp:TextBox ID="txt_linkname" runat="server"></asp:TextBox></td></tr>
            <tr><td>联系电话：</td><td><asp:TextBox ID="txt_tel" runat="server"></asp:TextBox></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="txt_phone" runat="server"></asp:TextBox></td></tr>
            <tr><td>网址：</td><td><asp:TextBox ID="txt_url" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回列表" Visible="false" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
