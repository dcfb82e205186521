<%@ Page Language="C#" AutoEventWireup="true" Inherits="cmslogin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>办公管理系统 - 登录</title>
    <script type="text/javascript">
        function checklogin() {
            if (document.getElementById("txtusername").value == "") { alert("请输入用户名！"); return false; }
            if (document.getElementById("txtpassword").value == "") { alert("请输入密码！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h2>办公管理系统</h2>
        <p>用户名：<input type="text" id="txtusername" runat="server" /></p>
        <p>密&nbsp;&nbsp;码：<input type="password" id="txtpassword" runat="server" /></p>
        <p><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/login.png" AlternateText="登录" OnClick="ImageButton1_Click" /></p>
        <asp:Label ID="lblerr" runat="server"></asp:Label>
    </form>
</body>
</html>
