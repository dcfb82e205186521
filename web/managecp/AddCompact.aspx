<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddCompact" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记合同</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function v(id) { return $(id).value.replace(/^\s+|\s+$/g, ""); }
        function checktxt() {
            if (v("txt_sernum") == "") { alert("请输入合同编号！"); return false; }
            if (v("txt_compname") == "") { alert("请输入客户名称！"); return false; }
            if (!/^\d+$/.test(v("txt_signum"))) { alert("合同金额请输入整数！"); return false; }
            if (v("txt_regdate") == "" || isNaN(Date.parse(v("txt_regdate").replace(/-/g, "/")))) { alert("请输入签订日期，例如 2024-01-01！"); return false; }
            return true;
        }
        function newNum() {
            var d = new Date(), p = function (n) { return (n < 10 ? "0" : "") + n; };
            $("txt_sernum").value = "<%= sortname %>" + d.getFullYear() + p(d.getMonth() + 1) + p(d.getDate()) + p(d.getHours()) + p(d.getMinutes());
        }
        window.onload = function () {
            if (v("txt_gettypenum") != "") $("typenum").value = v("txt_gettypenum");
            if (v("txt_fapiao") != "") $("sel_fapiao").value = v("txt_fapiao");
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= id == "" ? "登记合同" : "修改合同" %></h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>合同编号：</td><td><input type="text" id="txt_sernum" runat="server" /> <input type="button" value="生成编号" onclick="newNum()" /></td></tr>
            <tr><td>代理公司：</td><td><select id="typenum" runat="server"></select><input type="hidden" id="txt_gettypenum" runat="server" /></td></tr>
            <tr><td>发票类型：</td><td><select id="sel_fapiao" runat="server"><option value="0">不开发票</option><option value="1">普通发票</option><option value="2">增值税专用发票</option></select>
                <input type="hidden" id="txt_fapiao" runat="server" /></td></tr>
            <tr><td>客户名称：</td><td><asp:TextBox ID="txt_compname" runat="server" Width="260"></asp:TextBox></td></tr>
            <tr><td>合同金额：</td><td><asp:TextBox ID="txt_signum" runat="server"></asp:TextBox></td></tr>
            <tr><td>签订日期：</td><td><asp:TextBox ID="txt_regdate" runat="server"></asp:TextBox></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txt_remark" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button2" runat="server" Text="保存" OnClick="Button2_Click" /> <asp:Button ID="Button1" runat="server" Text="返回列表" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
