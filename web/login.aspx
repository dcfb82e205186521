<%@ Page Language="C#" AutoEventWireup="true" Inherits="login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>办公管理系统 - 登录</title>
    <script type="text/javascript">
        function checklogin() {
            if (document.getElementById("txtusername").value == "") { alert("请输入用户名！"); return false; }
            if (document.getElementById("txtpassword").value == "") { alert("请输入密码！"); return false; }
            if (document.getElementById("txtverifycode").value == "") { alert("请输入验证码！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h2>办公管理系统</h2>
        <p>用户名：<asp:TextBox ID="txtusername" runat="server"></asp:TextBox></p>
        <p>密&nbsp;&nbsp;码：<asp:TextBox ID="txtpassword" runat="server" TextMode="Password"></asp:TextBox></p>
        <p>验证码：<asp:TextBox ID="txtverifycode" runat="server" Width="60"></asp:TextBox>
            <img src="ValidCode.aspx" alt="验证码" onclick="this.src='ValidCode.aspx?'+Math.random()" /></p>
        <p><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/login.png" AlternateText="登录" OnClick="ImageButton1_Click" /></p>
        <asp:Label ID="lblerr" runat="server"></asp:Label>
    </form>
</body>
</html>
