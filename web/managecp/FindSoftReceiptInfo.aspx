<%@ Page Language="C#" AutoEventWireup="true" Inherits="managecp_FindSoftReceiptInfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登记开票情况</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>登记开票情况</h3>
        <p>流水号：<asp:TextBox ID="txt_sernum" runat="server"></asp:TextBox>
            提交日期：<asp:TextBox ID="txt_statedate" runat="server" Width="90"></asp:TextBox> 至 <asp:TextBox ID="txt_enddate" runat="server" Width="90"></asp:TextBox>
            <asp:DropDownList ID="ddl_name" runat="server">
                <asp:ListItem Value="3">全部</asp:ListItem><asp:ListItem Value="1">已开票</asp:ListItem><asp:ListItem Value="0">未开票</asp:ListItem>
            </asp:DropDownList>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="重置" OnClick="Button2_Click" /></p>
        <asp:Label ID="lab_info" runat="server" ForeColor="Red"></asp:Label>
        <asp:GridView ID="GvList_Info" runat="server" AutoGenerateColumns="False" CellPadding="3"
            OnRowDataBound="GvList_Info_RowDataBound" OnRowCreated="GvList_Info_RowCreated">
            <Columns>
                <asp:BoundField DataField="ES_Reginfo_SerialNum" HeaderText="流水号" />
                <asp:BoundField DataField="ES_Reginfo_CompName" HeaderText="著作权人" />
                <asp:BoundField DataField="ES_Reginfo_SoftName" HeaderText="软件名称" />
                <asp:BoundField DataField="subdate" HeaderText="提交日期" />
                <asp:BoundField DataField="ES_Reginfo_TotalPrice" HeaderText="总费用" />
                <asp:BoundField DataField="recepit" HeaderText="开票状态" HtmlEncode="False" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
