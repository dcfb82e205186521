<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ReviewComp" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>审核客户企业</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function trim(v) { return v.replace(/^\s+|\s+$/g, ""); }
        function checktxt() {
            if (trim($("txt_cname").value) == "") { alert("请输入企业名称！"); return false; }
            var d = trim($("txt_establish").value);
            if (d != "" && isNaN(Date.parse(d.replace(/-/g, "/")))) { alert("成立日期格式不正确，例如 2010-01-01！"); return false; }
            var c = trim($("txt_capital").value);
            if (c != "" && isNaN(Number(c))) { alert("注册资本请输入数字！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>审核客户企业信息</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>企业名称：</td><td><input type="text" id="txt_cname" runat="server" size="40" /></td></tr>
            <tr><td>法人代表：</td><td><asp:TextBox ID="txt_legal" runat="server"></asp:TextBox></td></tr>
            <tr><td>企业地址：</td><td><asp:TextBox ID="txt_address" runat="server" Columns="50"></asp:TextBox></td></tr>
            <tr><td>成立日期：</td><td><asp:TextBox ID="txt_establish" runat="server"></asp:TextBox></td></tr>
            <tr><td>注册资本（万元）：</td><td><asp:TextBox ID="txt_capital" runat="server"></asp:TextBox></td></tr>
            <tr><td>注册号：</td><td><asp:TextBox ID="txt_regnum" runat="server"></asp:TextBox></td></tr>
            <tr><td>价格类型：</td><td><asp:DropDownList ID="ddl_comptype" runat="server">
                <asp:ListItem Value="0">新合作价格</asp:ListItem><asp:ListItem Value="1">老合作价格</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>快递联系人：</td><td><asp:TextBox ID="txt_devname" runat="server"></asp:TextBox></td></tr>
            <tr><td>快递电话：</td><td><asp:TextBox ID="txt_devtel" runat="server"></asp:TextBox></td></tr>
            <tr><td>快递手机：</td><td><asp:TextBox ID="txt_devphone" runat="server"></asp:TextBox></td></tr>
            <tr><td>快递地址：</td><td><asp:TextBox ID="txt_devaddress" runat="server" Columns="50"></asp:TextBox></td></tr>
            <tr><td>修改说明：</td><td><asp:TextBox ID="txt_count" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox><br />（修改了企业信息时填写，填写后保存所改信息）</td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txt_cnote" runat="server" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="审核通过" OnClick="btn_submit_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回列表" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
