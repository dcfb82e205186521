<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceReviewReceInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>修改发票</title>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function getallid() {
            if (v("txt_piaohao") == "") { alert("请输入发票号！"); return false; }
            if (v("txt_jiner") == "" || isNaN(v("txt_jiner"))) { alert("请输入金额（数字）！"); return false; }
            if (isNaN(Date.parse(v("txt_piaodate").replace(/-/g, "/")))) { alert("请输入开票日期，例如 2024-01-01！"); return false; }
            if (document.getElementById("cb_xiugai").checked && v("txt_taitou") == "") { alert("请输入发票抬头！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>修改发票</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>发票号：</td><td><asp:TextBox ID="txt_piaohao" runat="server"></asp:TextBox></td></tr>
            <tr><td>金额：</td><td><asp:TextBox ID="txt_jiner" runat="server"></asp:TextBox></td></tr>
            <tr><td>开票日期：</td><td><asp:TextBox ID="txt_piaodate" runat="server"></asp:TextBox></td></tr>
            <tr><td>发票图片：</td><td><a href="<%= fileimg %>" target="_blank"><img src="<%= fileimg %>" alt="发票" height="80" /></a><br /><input type="file" name="fapiao" /><%= htmlkongjian %></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="cb_xiugai" runat="server" Text="同时修改发票抬头、开票单位和备注" /></td></tr>
            <tr><td>发票抬头：</td><td><input type="text" id="txt_taitou" runat="server" size="40" /></td></tr>
            <tr><td>开票单位：</td><td><select id="typenum" runat="server"></select></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txt_count" runat="server" TextMode="MultiLine" Rows="2" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
