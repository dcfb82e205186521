<%@ Page Language="C#" AutoEventWireup="true" Inherits="manageuser_ChangePwd" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>修改密码</title>
    <script type="text/javascript">
        function check() {
            var oldpwd = document.getElementById("txt_oldpwd").value;
            var newpwd = document.getElementById("txt_newpwd").value;
            if (oldpwd == "") { alert("请输入原始密码！"); return false; }
            if (newpwd == "") { alert("请输入新密码！"); return false; }
            if (newpwd != document.getElementById("txt_newpwd2").value) { alert("两次输入的新密码不一致！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>修改密码</h3>
        <p>原始密码：<input type="password" id="txt_oldpwd" runat="server" /></p>
        <p>新&nbsp;密&nbsp;码：<input type="password" id="txt_newpwd" runat="server" /></p>
        <p>确认密码：<input type="password" id="txt_newpwd2" /></p>
        <p><asp:Button ID="btn_submit" runat="server" Text="修改密码" OnClick="btn_submit_Click" /></p>
    </form>
</body>
</html>
