<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_ReviewSelectInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>轮询确认</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>轮询查询确认</h3>
        <asp:GridView ID="modulelist" runat="server" AutoGenerateColumns="False" DataKeyNames="ES_PollingSoftid" CellPadding="3" OnRowDataBound="modulelist_RowDataBound">
            <Columns>
                <asp:BoundField DataField="ES_PollingSoftQuery" HeaderText="查询号" />
                <asp:BoundField DataField="ES_PollingSoftRegnum" HeaderText="登记号" />
                <asp:BoundField DataField="ES_PollingSoftCompname" HeaderText="著作权人" />
                <asp:BoundField DataField="ES_PollingSoftName" HeaderText="软件名称" />
                <asp:BoundField DataField="regdate" HeaderText="查询时间" />
                <asp:BoundField DataField="ES_PollingSoftSeltype" HeaderText="结果类型" />
                <asp:BoundField DataField="ES_PollingSoftUsername" HeaderText="网络用户名" />
                <asp:BoundField DataField="shenhe" HeaderText="确认" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><asp:Button ID="Button1" runat="server" Text="确定提交" CommandArgument='<%# Eval("ES_PollingSoftid") %>' OnClick="Button1_Click1" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
