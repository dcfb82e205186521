<%@ Page Language="C#" AutoEventWireup="true" Inherits="module_AddColumns" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>添加栏目</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("M_PageCode").value.replace(/\s/g, "") == "") { alert("请输入栏目编码！"); return false; }
            if (document.getElementById("M_CName").value.replace(/\s/g, "") == "") { alert("请输入栏目名称！"); return false; }
            if (document.getElementById("M_Directory").value.replace(/\s/g, "") == "") { alert("请输入页面路径！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>添加栏目</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>所属模块：</td><td><asp:Label ID="lbl_parname" runat="server"></asp:Label></td></tr>
            <tr><td>栏目编码：</td><td><asp:TextBox ID="M_PageCode" runat="server"></asp:TextBox></td></tr>
            <tr><td>栏目名称：</td><td><asp:TextBox ID="M_CName" runat="server"></asp:TextBox></td></tr>
            <tr><td>页面路径：</td><td><asp:TextBox ID="M_Directory" runat="server" Width="260"></asp:TextBox> 例如 ../managecp/CompanyList.aspx</td></tr>
            <tr><td>系统栏目：</td><td><asp:DropDownList ID="M_IsSystem" runat="server">
                <asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>是否关闭：</td><td><asp:DropDownList ID="M_Close" runat="server">
                <asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:DropDownList></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加栏目" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
