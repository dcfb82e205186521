<%@ Page Language="C#" AutoEventWireup="true" Inherits="rolemanage_RoleList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>角色管理</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("txt_rolename").value.replace(/\s/g, "") == "") { alert("请输入角色名称！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>角色列表</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="ManageRole_ID" CellPadding="3"
            OnRowDataBound="GridView1_RowDataBound" OnRowEditing="modulelist_RowEditing"
            OnRowUpdating="modulelist_RowUpdating" OnRowCancelingEdit="modulelist_RowCancelingEdit">
            <Columns>
                <asp:BoundField DataField="ManageRole_ID" HeaderText="编号" ReadOnly="True" />
                <asp:TemplateField HeaderText="角色名称">
                    <ItemTemplate><%# Eval("rolename") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_name" runat="server" Text='<%# Eval("ManageRole_Name") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="角色描述">
                    <ItemTemplate><%# Eval("ManageRole_Description") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_despirt" runat="server" Width="260" Text='<%# Eval("ManageRole_Description") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="权限">
                    <ItemTemplate><a href='RolePermissionEdit.aspx?roleid=<%# Eval("ManageRole_ID") %>'>分配权限</a>
                        <a href='RolePermissionList.aspx?roleid=<%# Eval("ManageRole_ID") %>'>查看权限</a></ItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>添加新角色</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>角色名称：</td><td><asp:TextBox ID="txt_rolename" runat="server"></asp:TextBox></td></tr>
            <tr><td>角色描述：</td><td><asp:TextBox ID="txt_descrip" runat="server" Width="260"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加角色" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
