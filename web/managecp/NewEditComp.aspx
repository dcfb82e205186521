<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_NewEditComp" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>申请修改登记信息</title>
    <script type="text/javascript">
        function checktxt() {
            if (document.getElementById("txt_cnote").value.replace(/\s/g, "") == "") { alert("请填写需要修改的内容！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>申请修改登记信息</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>申请人：</td><td><asp:TextBox ID="txt_user" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>申请日期：</td><td><asp:TextBox ID="txt_date" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>修改内容：</td><td><asp:TextBox ID="txt_cnote" runat="server" TextMode="MultiLine" Rows="6" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" OnClientClick="return checktxt();" />
            <asp:Button ID="Button2" runat="server" Text="关闭" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
