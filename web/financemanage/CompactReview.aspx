<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_CompactReview" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>审核合同</title>
    <script type="text/javascript">
        function $(id) { return document.getElementById(id); }
        function v(id) { return $(id).value.replace(/^\s+|\s+$/g, ""); }
        function checktxt() {
            if (!/^\d+$/.test(v("txt_signum"))) { alert("合同金额请输入整数！"); return false; }
            if (v("txt_regdate") == "" || isNaN(Date.parse(v("txt_regdate").replace(/-/g, "/")))) { alert("请输入签订日期，例如 2024-01-01！"); return false; }
            if (v("sel_revtype") == "0") { alert("请选择审核结果！"); return false; }
            return true;
        }
        window.onload = function () {
            if (v("txt_gettypenum") != "") $("typenum").value = v("txt_gettypenum");
            if (v("txt_fapiao") != "") $("sel_fapiao").value = v("txt_fapiao");
            if (v("txt_shenheid") != "") $("sel_revtype").value = v("txt_shenheid");
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>审核合同</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>合同编号：</td><td><input type="text" id="txt_sernum" runat="server" /></td></tr>
            <tr><td>代理公司：</td><td><select id="typenum" runat="server"></select><input type="hidden" id="txt_gettypenum" runat="server" /></td></tr>
            <tr><td>发票类型：</td><td><select id="sel_fapiao" runat="server"><option value="0">不开发票</option><option value="1">普通发票</option><option value="2">增值税专用发票</option></select>
                <input type="hidden" id="txt_fapiao" runat="server" /></td></tr>
            <tr><td>客户名称：</td><td><asp:TextBox ID="txt_compname" runat="server" Width="260"></asp:TextBox></td></tr>
            <tr><td>合同金额：</td><td><asp:TextBox ID="txt_signum" runat="server"></asp:TextBox></td></tr>
            <tr><td>签订日期：</td><td><asp:TextBox ID="txt_regdate" runat="server"></asp:TextBox></td></tr>
            <tr><td>备注：</td><td><asp:TextBox ID="txt_remark" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox></td></tr>
            <tr><td>审核结果：</td><td><select id="sel_revtype" runat="server"><option value="0">未审核</option><option value="1">审核通过</option><option value="2">审核未通过</option></select>
                <input type="hidden" id="txt_shenheid" runat="server" /></td></tr>
            <tr><td>审核意见：</td><td><asp:TextBox ID="txt_revcount" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button2" runat="server" Text="审核" OnClick="Button2_Click" /> <asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
