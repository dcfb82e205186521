<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddReceiptInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>申请开具发票</title>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function checktxt() {
            if (v("txt_sernum") == "") { alert("请输入流水号！"); return false; }
            if (v("txt_taitou") == "") { alert("请输入发票抬头！"); return false; }
            if (v("txt_money") == "" || isNaN(v("txt_money"))) { alert("请输入开票金额（数字）！"); return false; }
            return true;
        }
        window.onload = function () {
            var t = document.getElementById("txt_gettypenum").value;
            if (t != "") document.getElementById("typenum").value = t;
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>申请开具发票</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>流水号：</td><td><span id="sernum" runat="server"></span></td><td>证书号：</td><td><span id="regnum" runat="server"></span></td></tr>
            <tr><td>著作权人：</td><td><span id="zzqname" runat="server"></span></td><td>代理公司：</td><td><%= regcompname %></td></tr>
            <tr><td>软件名称：</td><td><span id="sofrname" runat="server"></span> <span id="verson" runat="server"></span></td>
                <td>登记类别：</td><td><span id="regtype" runat="server"></span></td></tr>
            <tr><td>工作日：</td><td><span id="regdate" runat="server"></span></td><td>总费用：</td><td><span id="allmoney" runat="server"></span></td></tr>
            <tr><td>官费：</td><td><span id="guanfei" runat="server"></span></td><td>官费开票：</td><td><span id="guanfeikai" runat="server"></span></td></tr>
            <tr><td>打款备注：</td><td><span id="dakuanxin" runat="server"></span></td><td>打款时选的开票单位：</td><td><span id="fapiao" runat="server"></span></td></tr>
            <tr><td>流水号：</td><td><asp:TextBox ID="txt_sernum" runat="server"></asp:TextBox></td>
                <td>开票单位：</td><td><select id="typenum" runat="server"></select><input type="hidden" id="txt_gettypenum" runat="server" /></td></tr>
            <tr><td>发票抬头：</td><td><asp:TextBox ID="txt_taitou" runat="server" Width="260"></asp:TextBox></td>
                <td>开票金额：</td><td><asp:TextBox ID="txt_money" runat="server"></asp:TextBox></td></tr>
            <tr><td>开票备注：</td><td colspan="3"><asp:TextBox ID="txt_box" runat="server" TextMode="MultiLine" Rows="3" Columns="50"></asp:TextBox>
                <asp:TextBox ID="txt_complist" runat="server" style="display:none"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /> <a href="ReceiptInfoList.aspx">我的发票申请</a></p>
    </form>
</body>
</html>
