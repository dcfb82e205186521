<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_AddCompInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>开票公司信息</title>
    <script type="text/javascript">
        function checktxt() {
            if (document.getElementById("txt_cname").value.replace(/\s/g, "") == "") { alert("请输入公司名称！"); return false; }
            var cap = document.getElementById("txt_capital").value;
            if (cap != "" && isNaN(cap)) { alert("注册资金请输入数字！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>开票公司信息</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>公司名称：</td><td><input type="text" id="txt_cname" runat="server" /></td></tr>
            <tr><td>法人代表：</td><td><asp:TextBox ID="txt_legal" runat="server"></asp:TextBox></td></tr>
            <tr><td>地址：</td><td><asp:TextBox ID="txt_address" runat="server"></asp:TextBox></td></tr>
            <tr><td>成立日期：</td><td><asp:TextBox ID="txt_establish" runat="server"></asp:TextBox>（如 2010-01-01）</td></tr>
            <tr><td>注册资金：</td><td><asp:TextBox ID="txt_capital" runat="server"></asp:TextBox></td></tr>
            <tr><td>注册号：</td><td><asp:TextBox ID="txt_regnum" runat="server"></asp:TextBox></td></tr>
            <tr><td>一般纳税人：</td><td><asp:DropDownList ID="ddl_comptype" runat="server">
                <asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>扫描件：</td><td><input type="file" name="scan" /></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txt_cnote" runat="server" TextMode="MultiLine" Rows="3"></asp:TextBox></td></tr>
            <tr><td>收件人：</td><td><asp:TextBox ID="txt_devname" runat="server"></asp:TextBox></td></tr>
            <tr><td>收件人手机：</td><td><asp:TextBox ID="txt_devphone" runat="server"></asp:TextBox></td></tr>
            <tr><td>收件人电话：</td><td><asp:TextBox ID="txt_devtel" runat="server"></asp:TextBox></td></tr>
            <tr><td>收件地址：</td><td><asp:TextBox ID="txt_devaddress" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="btn_submit" runat="server" Text="保存" OnClick="btn_submit_Click" /> <a href="CompInfoList.aspx">返回列表</a></p>
    </form>
</body>
</html>
