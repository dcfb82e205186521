<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_EffectList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>绩效管理</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("E_Gread").value.replace(/\s/g, "") == "") { alert("请输入绩效等级！"); return false; }
            var ids = ["E_Last", "E_Max", "E_Rate", "E_Pay"];
            for (var i = 0; i < ids.length; i++) {
                if (!/^\d+$/.test(document.getElementById(ids[i]).value)) { alert("请输入整数！"); return false; }
            }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>绩效列表</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="effects_ID" CellPadding="3"
            OnRowEditing="modulelist_RowEditing" OnRowDataBound="modulelist_RowDataBound"
            OnRowCancelingEdit="modulelist_RowCancelingEdit" OnRowUpdating="modulelist_RowUpdating">
            <Columns>
                <asp:TemplateField HeaderText="绩效等级">
                    <ItemTemplate><%# Eval("effects_Grade") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_gread" runat="server" Text='<%# Eval("effects_Grade") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="最低利润">
                    <ItemTemplate><%# Eval("effects_LeastProfit") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_last" runat="server" Text='<%# Eval("effects_LeastProfit") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="最高利润">
                    <ItemTemplate><%# Eval("effects_MaxProfit") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_Max" runat="server" Text='<%# Eval("effects_MaxProfit") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="提成比例(%)">
                    <ItemTemplate><%# Eval("effects_Rate", "{0:0}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_rate" runat="server" Text='<%# Eval("effects_Rate", "{0:0}") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="绩效工资">
                    <ItemTemplate><%# Eval("effects_Pay") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_pay" runat="server" Text='<%# Eval("effects_Pay") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>添加新绩效</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>绩效等级：</td><td><asp:TextBox ID="E_Gread" runat="server"></asp:TextBox></td></tr>
            <tr><td>最低利润：</td><td><asp:TextBox ID="E_Last" runat="server"></asp:TextBox></td></tr>
            <tr><td>最高利润：</td><td><asp:TextBox ID="E_Max" runat="server"></asp:TextBox></td></tr>
            <tr><td>提成比例(%)：</td><td><asp:TextBox ID="E_Rate" runat="server"></asp:TextBox></td></tr>
            <tr><td>绩效工资：</td><td><asp:TextBox ID="E_Pay" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" OnClientClick="return check();" /></p>
    </form>
</body>
</html>
