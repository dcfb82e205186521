<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_AccountList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>账户管理</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("A_Name").value.replace(/\s/g, "") == "") { alert("请输入账户名称！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>公司账户列表</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="Account_ID" CellPadding="3"
            OnRowEditing="modulelist_RowEditing" OnRowDataBound="modulelist_RowDataBound" OnRowUpdated="modulelist_RowUpdated"
            OnRowCancelingEdit="modulelist_RowCancelingEdit" OnRowUpdating="modulelist_RowUpdating">
            <Columns>
                <asp:BoundField DataField="Account_ID" HeaderText="编号" ReadOnly="True" />
                <asp:TemplateField HeaderText="账户名称">
                    <ItemTemplate><%# Eval("Account_Name") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_name" runat="server" Text='<%# Eval("Account_Name") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="显示名称">
                    <ItemTemplate><%# Eval("Account_ShowName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_showname" runat="server" Text='<%# Eval("Account_ShowName") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="账号">
                    <ItemTemplate><%# Eval("Account_InfoNum") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_infonum" runat="server" Text='<%# Eval("Account_InfoNum") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="开户银行">
                    <ItemTemplate><%# Eval("Account_BankAccount") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_bank" runat="server" Text='<%# Eval("Account_BankAccount") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>添加新账户</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>账户名称：</td><td><asp:TextBox ID="A_Name" runat="server"></asp:TextBox></td></tr>
            <tr><td>显示名称：</td><td><asp:TextBox ID="A_ShowName" runat="server"></asp:TextBox></td></tr>
            <tr><td>账号：</td><td><asp:TextBox ID="A_InfoNum" runat="server"></asp:TextBox></td></tr>
            <tr><td>开户银行：</td><td><asp:TextBox ID="A_Bank" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" OnClientClick="return check();" /></p>
    </form>
</body>
</html>
