<%@ Page Language="C#" AutoEventWireup="true" Inherits="financemanage_CompleteRegStatistics" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记完成统计</title>
    <script type="text/javascript">
        function checktxt() { return true; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3>登记完成统计</h3>
        <p><asp:DropDownList ID="ddl_name" runat="server"></asp:DropDownList>
            工作日：<asp:DropDownList ID="ddl_regtype" runat="server">
                <asp:ListItem Value="0">全部</asp:ListItem><asp:ListItem Value="1">类型1</asp:ListItem><asp:ListItem Value="2">类型2</asp:ListItem><asp:ListItem Value="3">类型3</asp:ListItem>
            </asp:DropDownList>
            提交日期：<asp:TextBox ID="txt_statedate" runat="server" Width="90"></asp:TextBox> 至 <asp:TextBox ID="txt_enddate" runat="server" Width="90"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="统计" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="重置" OnClick="Button2_Click" /></p>
        <asp:Label ID="lab_info" runat="server" ForeColor="Red"></asp:Label>
        <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="False" CellPadding="3" OnRowDataBound="GvList_Info_RowDataBound">
            <Columns>
                <asp:BoundField DataField="subdate" HeaderText="提交日期" />
                <asp:BoundField DataField="ES_Reginfo_SerialNum" HeaderText="流水号" />
                <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
                <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                <asp:BoundField DataField="ES_RegTypeName" HeaderText="登记类型" />
                <asp:BoundField DataField="SpeedReg_Name" HeaderText="工作日" />
                <asp:BoundField DataField="ManageUser_ChinaName" HeaderText="业务员" />
                <asp:BoundField DataField="moneyflag" HeaderText="款项" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
