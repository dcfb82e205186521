<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceAddBinkInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>录入银行到账</title>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function checktxt() {
            if (v("txt_jiner") == "" || isNaN(v("txt_jiner"))) { alert("请输入到账金额（数字）！"); return false; }
            if (v("txt_moneydate") == "" || isNaN(Date.parse(v("txt_moneydate").replace(/-/g, "/")))) { alert("请输入到账日期，例如 2024-01-01！"); return false; }
            if (v("typenum") == "") { alert("请选择收款账户！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>录入银行到账</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>到账金额：</td><td><asp:TextBox ID="txt_jiner" runat="server"></asp:TextBox></td></tr>
            <tr><td>到账日期：</td><td><asp:TextBox ID="txt_moneydate" runat="server"></asp:TextBox></td></tr>
            <tr><td>收款账户：</td><td><select id="typenum" runat="server"></select></td></tr>
            <tr><td>进账单扫描件：</td><td><input type="file" name="binkfile" /></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="txt_count" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <a href="FinanceBinkInfoList.aspx">银行到账列表</a></p>
    </form>
</body>
</html>
