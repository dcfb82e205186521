<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FinanceAddReceipt" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>开具发票</title>
    <script type="text/javascript">
        function v(id) { return document.getElementById(id).value.replace(/^\s+|\s+$/g, ""); }
        function checktxt() {
            if (v("txt_taitou") == "") { alert("请输入发票抬头！"); return false; }
            var files = document.getElementsByTagName("input"), n = 0;
            for (var i = 0, k = 0; i < files.length; i++) {
                if (files[i].type != "file") continue;
                if (files[i].value != "") {
                    n++;
                    if (isNaN(Date.parse(v("txt_piaodate" + k).replace(/-/g, "/")))) { alert("请输入第" + (k + 1) + "张发票的开票日期！"); return false; }
                    if (v("txt_jiner" + k) == "" || isNaN(v("txt_jiner" + k))) { alert("请输入第" + (k + 1) + "张发票的金额！"); return false; }
                    if (v("txt_piaohao" + k) == "") { alert("请输入第" + (k + 1) + "张发票的发票号！"); return false; }
                }
                k++;
            }
            if (n == 0) { alert("请至少上传一张发票图片（不大于2M）！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>开具发票</h3>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" ShowFooter="True" CellPadding="3" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:BoundField DataField="ES_Reginfo_SerialNum" HeaderText="流水号" />
                <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                <asp:BoundField DataField="tolpice" HeaderText="总费用" />
                <asp:BoundField DataField="govpice" HeaderText="官费" />
                <asp:BoundField DataField="kaipiao" HeaderText="开票单位" />
                <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
            </Columns>
        </asp:GridView>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>发票抬头：</td><td colspan="4"><asp:TextBox ID="txt_taitou" runat="server" Width="300"></asp:TextBox></td></tr>
            <tr><td>开票单位：</td><td colspan="4"><select id="typenum" runat="server"></select></td></tr>
            <tr><td>备注：</td><td colspan="4"><asp:TextBox ID="txt_count" runat="server" TextMode="MultiLine" Rows="2" Columns="50"></asp:TextBox></td></tr>
            <tr><th></th><th>发票图片</th><th>开票日期</th><th>金额</th><th>发票号</th></tr>
            <tr><td>第1张</td><td><input type="file" name="fapiao0" /></td><td><asp:TextBox ID="txt_piaodate0" runat="server" Width="90"></asp:TextBox></td><td><asp:TextBox ID="txt_jiner0" runat="server" Width="80"></asp:TextBox></td><td><asp:TextBox ID="txt_piaohao0" runat="server"></asp:TextBox></td></tr>
            <tr><td>第2张</td><td><input type="file" name="fapiao1" /></td><td><asp:TextBox ID="txt_piaodate1" runat="server" Width="90"></asp:TextBox></td><td><asp:TextBox ID="txt_jiner1" runat="server" Width="80"></asp:TextBox></td><td><asp:TextBox ID="txt_piaohao1" runat="server"></asp:TextBox></td></tr>
            <tr><td>第3张</td><td><input type="file" name="fapiao2" /></td><td><asp:TextBox ID="txt_piaodate2" runat="server" Width="90"></asp:TextBox></td><td><asp:TextBox ID="txt_jiner2" runat="server" Width="80"></asp:TextBox></td><td><asp:TextBox ID="txt_piaohao2" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
