<%@ Page Language="C#" AutoEventWireup="true" Inherits="sendmail_sendmailinfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>收件人信息</title>
    <script type="text/javascript">
        function check() {
            if (!/^[^@\s]+@[^@\s]+$/.test(document.getElementById("txt_mail").value.replace(/\s/g, ""))) { alert("请输入正确的邮箱地址！"); return false; }
            if (document.getElementById("txt_compname").value.replace(/\s/g, "") == "") { alert("请输入公司名称！"); return false; }
            if (!/^\d+$/.test(document.getElementById("pingjia_id").value)) { alert("客户评级请输入数字！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>收件人信息</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>发件邮箱：</td><td><asp:DropDownList ID="ddl_email" runat="server"></asp:DropDownList></td></tr>
            <tr><td>邮箱地址：</td><td><input type="text" id="txt_mail" runat="server" /></td></tr>
            <tr><td>客户类型：</td><td><asp:DropDownList ID="ddl_type" runat="server">
                <asp:ListItem Value="0">直接客户</asp:ListItem><asp:ListItem Value="1">代理公司</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>客户状态：</td><td><asp:DropDownList ID="ddl_succ" runat="server">
                <asp:ListItem Value="0">未有意向客户</asp:ListItem><asp:ListItem Value="1">有意向客户</asp:ListItem>
                <asp:ListItem Value="2">确定合作客户</asp:ListItem><asp:ListItem Value="4">正在洽谈客户</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>客户评级：</td><td><input type="text" id="pingjia_id" runat="server" value="0" size="4" /> (0-5)</td></tr>
            <tr><td>公司名称：</td><td><asp:TextBox ID="txt_compname" runat="server"></asp:TextBox></td></tr>
            <tr><td>公司地址：</td><td><asp:TextBox ID="txt_address" runat="server"></asp:TextBox></td></tr>
            <tr><td>联系人：</td><td><asp:TextBox ID="txt_linkname" runat="server"></asp:TextBox></td></tr>
            <tr><td>联系电话：</td><td><asp:TextBox ID="txt_tel" runat="server"></asp:TextBox></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="txt_phone" runat="server"></asp:TextBox></td></tr>
            <tr id="call_show" runat="server" visible="false"><td>通话记录：</td><td><%= lastcallcount %></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回列表" Visible="false" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
