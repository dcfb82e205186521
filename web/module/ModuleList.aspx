<%@ Page Language="C#" AutoEventWireup="true" Inherits="module_ModuleList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>模块管理</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("M_PageCode").value.replace(/\s/g, "") == "") { alert("请输入模块编码！"); return false; }
            if (document.getElementById("M_CName").value.replace(/\s/g, "") == "") { alert("请输入模块名称！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>模块列表</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="Module_ID" CellPadding="3"
            OnRowDataBound="GridView1_RowDataBound" OnRowEditing="modulelist_RowEditing"
            OnRowUpdating="modulelist_RowUpdating" OnRowCancelingEdit="modulelist_RowCancelingEdit">
            <Columns>
                <asp:BoundField DataField="Module_PageCode" HeaderText="模块编码" ReadOnly="True" />
                <asp:TemplateField HeaderText="模块名称">
                    <ItemTemplate><%# Eval("Module_Name") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_name" runat="server" Text='<%# Eval("Module_Name") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="num" HeaderText="栏目数" ReadOnly="True" />
                <asp:TemplateField HeaderText="是否关闭">
                    <ItemTemplate><%# Eval("isclose") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="dp_isclose" runat="server"></asp:DropDownList>
                        <asp:HiddenField ID="drphid" runat="server" Value='<%# Eval("Module_Close") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="栏目">
                    <ItemTemplate><a href='ColumnsList.aspx?id=<%# Eval("Module_ID") %>'>查看栏目</a>
                        <a href='AddColumns.aspx?id=<%# Eval("Module_ID") %>'>添加栏目</a></ItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>添加新模块</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>模块编码：</td><td><asp:TextBox ID="M_PageCode" runat="server"></asp:TextBox></td></tr>
            <tr><td>模块名称：</td><td><asp:TextBox ID="M_CName" runat="server"></asp:TextBox></td></tr>
            <tr><td>系统模块：</td><td><asp:DropDownList ID="M_IsSystem" runat="server">
                <asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>是否关闭：</td><td><asp:DropDownList ID="M_Close" runat="server">
                <asp:ListItem Value="0">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:DropDownList></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加模块" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
