<%@ Page Language="C#" AutoEventWireup="true" Inherits="module_ColumnsList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>栏目列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>栏目列表</h3>
        <p><a href='AddColumns.aspx?id=<%= Server.UrlEncode(Request.QueryString["id"]) %>'>添加栏目</a> <a href="ModuleList.aspx">返回模块列表</a></p>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="Module_ID" CellPadding="3"
            OnRowDataBound="GridView1_RowDataBound" OnRowEditing="modulelist_RowEditing"
            OnRowUpdating="modulelist_RowUpdating" OnRowCancelingEdit="modulelist_RowCancelingEdit">
            <Columns>
                <asp:BoundField DataField="Module_PageCode" HeaderText="栏目编码" ReadOnly="True" />
                <asp:TemplateField HeaderText="栏目名称">
                    <ItemTemplate><%# Eval("Module_Name") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_name" runat="server" Text='<%# Eval("Module_Name") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="页面路径">
                    <ItemTemplate><%# Eval("Module_Directory") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_path" runat="server" Width="260" Text='<%# Eval("Module_Directory") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="parmodname" HeaderText="所属模块" ReadOnly="True" />
                <asp:TemplateField HeaderText="是否关闭">
                    <ItemTemplate><%# Eval("isclose") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="dp_isclose" runat="server"></asp:DropDownList>
                        <asp:HiddenField ID="drphid" runat="server" Value='<%# Eval("Module_Close") %>' /></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
