<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_AddSelectInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>轮询查询录入</title>
    <script type="text/javascript">
        function checktxt() {
            var ids = { txt_selnum: "查询号", txt_regnum: "登记号", txt_cname: "著作权人名称", txt_softname: "软件名称", txt_seldate: "查询时间", txt_devname: "网络用户名", txt_devpwd: "网络密码" };
            for (var id in ids) {
                if (document.getElementById(id).value.replace(/\s/g, "") == "") { alert(ids[id] + "不能为空！"); return false; }
            }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>我的轮询查询</h3>
        <asp:Label ID="lab_info" runat="server"></asp:Label>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="ES_PollingSoftid" CellPadding="3"
            OnRowDataBound="modulelist_RowDataBound" OnRowEditing="modulelist_RowEditing" OnRowUpdating="modulelist_RowUpdating"
            OnRowUpdated="modulelist_RowUpdated" OnRowCancelingEdit="modulelist_RowCancelingEdit">
            <Columns>
                <asp:TemplateField HeaderText="查询号">
                    <ItemTemplate><%# Eval("ES_PollingSoftQuery") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_selectnum" runat="server" Width="90" Text='<%# Eval("ES_PollingSoftQuery") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="登记号">
                    <ItemTemplate><%# Eval("ES_PollingSoftRegnum") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_reginonum" runat="server" Width="90" Text='<%# Eval("ES_PollingSoftRegnum") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="著作权人">
                    <ItemTemplate><%# Eval("ES_PollingSoftCompname") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_zzqname" runat="server" Width="120" Text='<%# Eval("ES_PollingSoftCompname") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="软件名称">
                    <ItemTemplate><%# Eval("ES_PollingSoftName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_softname" runat="server" Width="120" Text='<%# Eval("ES_PollingSoftName") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="查询时间">
                    <ItemTemplate><%# Eval("regdate") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_selectdate" runat="server" Width="90" Text='<%# Eval("regdate") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="网络用户名">
                    <ItemTemplate><%# Eval("ES_PollingSoftUsername") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_netname" runat="server" Width="90" Text='<%# Eval("ES_PollingSoftUsername") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="网络密码">
                    <ItemTemplate><%# Eval("ES_PollingSoftPwd") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_netpwd" runat="server" Width="90" Text='<%# Eval("ES_PollingSoftPwd") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ES_PollingSoftSeltype" HeaderText="结果类型" ReadOnly="True" />
                <asp:BoundField DataField="shenhe" HeaderText="确认" ReadOnly="True" />
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>录入轮询查询</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>查询号：</td><td><asp:TextBox ID="txt_selnum" runat="server"></asp:TextBox></td></tr>
            <tr><td>登记号：</td><td><asp:TextBox ID="txt_regnum" runat="server"></asp:TextBox></td></tr>
            <tr><td>著作权人名称：</td><td><input type="text" id="txt_cname" runat="server" /></td></tr>
            <tr><td>软件名称：</td><td><asp:TextBox ID="txt_softname" runat="server"></asp:TextBox></td></tr>
            <tr><td>查询时间：</td><td><asp:TextBox ID="txt_seldate" runat="server"></asp:TextBox></td></tr>
            <tr><td>结果类型：</td><td><asp:DropDownList ID="ddl_type" runat="server"><asp:ListItem Value="正版">正版</asp:ListItem><asp:ListItem Value="非正版">非正版</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>网络用户名：</td><td><asp:TextBox ID="txt_devname" runat="server"></asp:TextBox></td></tr>
            <tr><td>网络密码：</td><td><asp:TextBox ID="txt_devpwd" runat="server"></asp:TextBox></td></tr>
        </table>
        <p><asp:Button ID="Button2" runat="server" Text="添加" OnClick="Button2_Click" />
            <asp:Button ID="Button1" runat="server" Text="重置" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
