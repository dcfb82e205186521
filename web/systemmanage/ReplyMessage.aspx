<%@ Page Language="C#" AutoEventWireup="true" Inherits="systemmanage_ReplyMessage" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>修改申请回复</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>客户信息修改申请</h3>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="ES_ApplyRevise_id" CellPadding="3"
            OnRowCommand="GridView1_RowCommand" OnRowEditing="GridView1_RowEditing" OnRowCancelingEdit="GridView1_RowCancelingEdit"
            OnRowDataBound="GridView1_RowDataBound" OnRowUpdating="GridView1_RowUpdating">
            <Columns>
                <asp:TemplateField HeaderText="客户">
                    <ItemTemplate><a href='../managecp/ShowComp.aspx?id=<%# Eval("ES_ApplyRevise_Softid") %>' target="_blank"><%# Eval("ES_ApplyRevise_Softid") %></a></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ES_ApplyRevise_UserName" HeaderText="申请人" ReadOnly="True" />
                <asp:BoundField DataField="messagedate" HeaderText="申请日期" ReadOnly="True" />
                <asp:BoundField DataField="ES_ApplyRevise_Count" HeaderText="申请内容" ReadOnly="True" />
                <asp:BoundField DataField="rewtype" HeaderText="状态" ReadOnly="True" />
                <asp:TemplateField HeaderText="回复内容">
                    <ItemTemplate><%# Eval("ES_ApplyRevise_ReplyCount") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_cont" runat="server" TextMode="MultiLine" Rows="3" Text='<%# Eval("ES_ApplyRevise_ReplyCount") %>'></asp:TextBox></EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ES_ApplyRevise_CheckName" HeaderText="回复人" ReadOnly="True" />
                <asp:BoundField DataField="rewdate" HeaderText="回复日期" ReadOnly="True" />
                <asp:CommandField ShowEditButton="True" HeaderText="回复" EditText="回复" UpdateText="提交" CancelText="取消" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
