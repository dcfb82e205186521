<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_SpeedRegList" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>办理速度与价格</title>
    <script type="text/javascript">
        function check() {
            if (document.getElementById("reg_type").value == "0") { alert("请选择申请内容！"); return false; }
            if (document.getElementById("reg_name").value.replace(/\s/g, "") == "") { alert("请输入名称！"); return false; }
            if (!/^\d+$/.test(document.getElementById("reg_price").value)) { alert("价格请输入整数！"); return false; }
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>办理速度列表</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="SpeedReg_ID" CellPadding="3"
            OnRowEditing="modulelist_RowEditing" OnRowDataBound="modulelist_RowDataBound"
            OnRowCancelingEdit="modulelist_RowCancelingEdit" OnRowUpdating="modulelist_RowUpdating">
            <Columns>
                <asp:BoundField DataField="ES_RegCont_Name" HeaderText="申请内容" ReadOnly="True" />
                <asp:TemplateField HeaderText="名称">
                    <ItemTemplate><%# Eval("SpeedReg_Name") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_name" runat="server" Text='<%# Eval("SpeedReg_Name") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="价格">
                    <ItemTemplate><%# Eval("SpeedReg_Price") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_price" runat="server" Text='<%# Eval("SpeedReg_Price") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="工作日数">
                    <ItemTemplate><%# Eval("SpeedReg_Remark") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_cont" runat="server" Text='<%# Eval("SpeedReg_Remark") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="加急">
                    <ItemTemplate><%# Eval("SpeedReg_RapidFlag").ToString() == "1" ? "加急" : "普通" %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="提成">
                    <ItemTemplate><%# Eval("SpeedReg_SalesFlag").ToString() == "1" ? "计提成" : "不计提成" %></ItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" HeaderText="编辑" EditText="编辑" UpdateText="更新" CancelText="取消" />
            </Columns>
        </asp:GridView>
        <h3>添加办理速度</h3>
        <table border="1" cellspacing="0" cellpadding="3">
            <tr><td>申请内容：</td><td><select id="reg_type" runat="server"></select></td></tr>
            <tr><td>名称：</td><td><asp:TextBox ID="reg_name" runat="server"></asp:TextBox></td></tr>
            <tr><td>价格：</td><td><asp:TextBox ID="reg_price" runat="server"></asp:TextBox></td></tr>
            <tr><td>工作日数：</td><td><asp:TextBox ID="reg_cont" runat="server"></asp:TextBox></td></tr>
            <tr><td>速度：</td><td><asp:DropDownList ID="ddl_septype" runat="server">
                <asp:ListItem Value="0">普通</asp:ListItem><asp:ListItem Value="1">加急</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>提成：</td><td><asp:DropDownList ID="ddp_ticheng" runat="server">
                <asp:ListItem Value="1">计提成</asp:ListItem><asp:ListItem Value="0">不计提成</asp:ListItem></asp:DropDownList></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" OnClientClick="return check();" /></p>
    </form>
</body>
</html>
