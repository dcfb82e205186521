<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_FindJoinCompNum" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>新增客户统计</title>
    <script type="text/javascript">
        function checktxt() { return true; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>新增客户统计</h3>
        <p><asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            <asp:DropDownList ID="ddl_regtype" runat="server"><asp:ListItem Value="0">自由人</asp:ListItem><asp:ListItem Value="1">代理公司1</asp:ListItem><asp:ListItem Value="2">代理公司2</asp:ListItem></asp:DropDownList>
            日期：<asp:TextBox ID="txt_statedate" runat="server" Width="90"></asp:TextBox> 至 <asp:TextBox ID="txt_enddate" runat="server" Width="90"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /></p>
        <asp:Label ID="lab_info" runat="server" ForeColor="Red"></asp:Label>
        <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="False" CellPadding="3"
            OnSelectedIndexChanged="GvList_Info_SelectedIndexChanged" OnRowDataBound="GvList_Info_RowDataBound">
            <Columns>
                <asp:BoundField DataField="compid" HeaderText="客户编号" />
                <asp:BoundField DataField="compname" HeaderText="客户名称" />
                <asp:BoundField DataField="dailicomp" HeaderText="所属" />
                <asp:BoundField DataField="adddate" HeaderText="加入日期" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
