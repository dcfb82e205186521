<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_RegTypeList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>申请类型</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("reg_name").value.replace(/\s/g, "") == "") { alert("请输入类型名称！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>申请类型列表</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="ES_RegTypeID" CellPadding="3"
            OnRowEditing="modulelist_RowEditing" OnRowDataBound="modulelist_RowDataBound"
            OnRowCancelingEdit="modulelist_RowCancelingEdit" OnRowUpdating="modulelist_RowUpdating">
            <Columns>
                <asp:BoundField DataField="ES_RegTypeID" HeaderText="编号" ReadOnly="True" />
                <asp:TemplateField HeaderText="类型名称">
                    <ItemTemplate><%# Eval("ES_RegTypeName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_name" runat="server" Text='<%# Eval("ES_RegTypeName") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="说明">
                    <ItemTemplate><%# Eval("ES_RegTypeRemark") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_cont" runat="server" Text='<%# Eval("ES_RegTypeRemark") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>添加申请类型</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>类型名称：</td><td><asp:TextBox ID="reg_name" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="reg_price" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" OnClientClick="return check();" /></p>
    </form>
</body>
</html>
