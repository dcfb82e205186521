<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_RegisterList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>申请内容与官费</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("reg_type").value == "0") { alert("请选择申请类别！"); return false; }
            if (document.getElementById("reg_name").value.replace(/\s/g, "") == "") { alert("请输入申请内容！"); return false; }
            if (!/^\d+$/.test(document.getElementById("reg_price").value)) { alert("官费请输入整数！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>申请内容列表</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="ES_RegCont_ID" CellPadding="3"
            OnRowEditing="modulelist_RowEditing" OnRowDataBound="modulelist_RowDataBound"
            OnRowCancelingEdit="modulelist_RowCancelingEdit" OnRowUpdating="modulelist_RowUpdating">
            <Columns>
                <asp:BoundField DataField="ES_RegCont_RegType" HeaderText="类别编号" ReadOnly="True" />
                <asp:TemplateField HeaderText="申请内容">
                    <ItemTemplate><%# Eval("ES_RegCont_Name") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_name" runat="server" Text='<%# Eval("ES_RegCont_Name") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="官费">
                    <ItemTemplate><%# Eval("ES_RegCont_Price") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_price" runat="server" Text='<%# Eval("ES_RegCont_Price") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="说明">
                    <ItemTemplate><%# Eval("ES_RegCont_Remark") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_cont" runat="server" Text='<%# Eval("ES_RegCont_Remark") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>添加申请内容</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>申请类别：</td><td><select id="reg_type" runat="server"></select></td></tr>
            <tr><td>申请内容：</td><td><asp:TextBox ID="reg_name" runat="server"></asp:TextBox></td></tr>
            <tr><td>官费：</td><td><asp:TextBox ID="reg_price" runat="server"></asp:TextBox></td></tr>
            <tr><td>说明：</td><td><asp:TextBox ID="reg_cont" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" OnClientClick="return check();" /></p>
    </form>
</body>
</html>
